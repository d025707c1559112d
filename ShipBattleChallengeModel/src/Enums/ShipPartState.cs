/*
 * Whether one cell of a ship is still intact or has been hit.
 */
namespace ShipBattleChallenge.Model.Enums
{
    public enum ShipPartState
    {
        OK,
        Destroyed
    }
}
