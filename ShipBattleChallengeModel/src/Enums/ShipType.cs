/*
 * Each ship kind's numeric value is its length in cells, as Ship uses it.
 */
namespace ShipBattleChallenge.Model.Enums
{
    public enum ShipType
    {
        Submarine = 1,
        Cruisier = 2,
        Destroyer = 3,
        Battleship = 4,
        AircraftCarrier = 5   
    }
}
