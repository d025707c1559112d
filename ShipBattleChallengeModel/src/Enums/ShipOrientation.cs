/*
 * Horizontal ships grow along X from their start cell, vertical ones along Y.
 */
namespace ShipBattleChallenge.Model.Enums
{
    public enum ShipOrientation
    {
        Horizontal,
        Vertical
    }
}
