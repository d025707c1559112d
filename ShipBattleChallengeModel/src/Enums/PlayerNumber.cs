/*
 * Identifies which of the two players a value refers to.
 */
namespace ShipBattleChallenge.Model.Enums
{
    public enum PlayerNumber
    {
        One,
        Two
    }
}
