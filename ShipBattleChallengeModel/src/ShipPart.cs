/*
 * One ship cell: its board coordinates and whether it has been hit.
 */
using ShipBattleChallenge.Model.Enums;

namespace ShipBattleChallenge.Model
{
    public class ShipPart
    {
        public int X { get; set; }
        public int Y { get; set; }
        public ShipPartState State { get; set; }

        public ShipPart()
        {
            State = ShipPartState.OK;
        }
    }
}
