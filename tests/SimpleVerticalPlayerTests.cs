/*
 * Pins the sample player's fixed fleet and its shot order.
 */
using System.Linq;
using ShipBattleChallenge.Model;
using ShipBattleChallenge.Model.Enums;
using ShipBattleChallenge.Sample.Horizontal;
using Xunit;

namespace ShipBattleChallenge.Tests
{
    public class SimpleVerticalPlayerTests
    {
        [Fact]
        public void FleetStandsInOddColumnsAndShotsWalkColumnByColumn()
        {
            SimpleVerticalPlayer player = new SimpleVerticalPlayer();

            Assert.Equal(new[] { "1,0,Submarine", "3,0,Cruisier", "5,0,Destroyer", "7,0,Battleship", "9,0,AircraftCarrier" },
                player.GenerateShipsList().Ships.Select(s => s.X + "," + s.Y + "," + s.ShipType));
            // GenerateShipsList is called a second time, and the check holds whether it returns
            // the same list or a new one.
            Assert.All(player.GenerateShipsList().Ships, s => Assert.Equal(ShipOrientation.Vertical, s.Orientation));
            // Twelve shots cover all of column 0 and then enter column 1. Index 9 is (0,9) and
            // index 10 is (1,0), so rows advance before columns.
            Shoot[] shoots = Enumerable.Range(0, 12).Select(i => player.GiveShoot()).ToArray();
            Assert.Equal(new[] { "0,0", "0,1", "0,9", "1,0", "1,1" },
                new[] { 0, 1, 9, 10, 11 }.Select(i => shoots[i].X + "," + shoots[i].Y));
        }
    }
}
