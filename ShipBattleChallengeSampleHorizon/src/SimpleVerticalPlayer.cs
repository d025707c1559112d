/*
 * Sets up a fixed fleet of five vertical ships and fires at the grid in a set order, one cell per
 * call. The shot order never changes, because shot results are ignored.
 */
using ShipBattleChallenge.Model;
using ShipBattleChallenge.Model.Enums;

namespace ShipBattleChallenge.Sample.Horizontal
{
    public class SimpleVerticalPlayer : IPlayer
    {
        /// <summary>
        /// Counts the shots given so far, and its value encodes the next target cell.
        /// </summary>
        private int next;

        public SimpleVerticalPlayer()
        {
            this.next = 0;
        }
        public ShipsList GenerateShipsList()
        {
            var list = new ShipsList();
            // All five ships share the vertical orientation and a second argument of 0, with first
            // arguments 1, 3, 5, 7 and 9.
            var ship = new Ship(1, 0, ShipOrientation.Vertical, ShipType.Submarine);
            list.AddShip(ship);
            ship = new Ship(3, 0, ShipOrientation.Vertical, ShipType.Cruisier);
            list.AddShip(ship);
            ship = new Ship(5, 0, ShipOrientation.Vertical, ShipType.Destroyer);
            list.AddShip(ship);
            ship = new Ship(7, 0, ShipOrientation.Vertical, ShipType.Battleship);
            list.AddShip(ship);
            ship = new Ship(9, 0, ShipOrientation.Vertical, ShipType.AircraftCarrier);
            list.AddShip(ship);

            return list;
        }

        public Shoot GiveShoot()
        {
            var shoot = new Shoot();
            // For example, a count of 23 gives X 2 and Y 3, so Y runs 0 to 9 before X steps up.
            shoot.X = next /10;
            shoot.Y = next % 10;
            next++;
            return shoot;
        }

        /// <summary>
        /// The result is discarded, so later shots never adapt to hits.
        /// </summary>
        public void LearnShootResult(Shoot shoot, ShootResult result)
        {

        }
    }
}
