/*
 * Board coordinates of one shot, set through the properties after construction.
 */
namespace ShipBattleChallenge.Model
{
    public class Shoot
    {
        public int X { get; set; }
        public int Y { get; set; }

        public Shoot()
        {
        }
    }
}
