/*
 * Checks ShipsList shot results and the Ship collision distance on hand-placed ships.
 */
using ShipBattleChallenge.Model;
using ShipBattleChallenge.Model.Enums;
using Xunit;

namespace ShipBattleChallenge.Tests
{
    public class ModelTests
    {
        [Fact]
        public void ShootsHitSinkAndMissAgainOnDestroyedCell()
        {
            ShipsList list = new ShipsList();
            // The vertical cruiser covers (2,3) and (2,4), since two hits sink it.
            list.AddShip(new Ship(2, 3, ShipOrientation.Vertical, ShipType.Cruisier));

            Assert.Equal(ShootResult.Mishit, list.CheckShoot(new Shoot { X = 3, Y = 3 }));
            Assert.Equal(ShootResult.Hit, list.CheckShoot(new Shoot { X = 2, Y = 4 }));
            // A repeated shot on a cell that was already hit reports Mishit, not Hit.
            Assert.Equal(ShootResult.Mishit, list.CheckShoot(new Shoot { X = 2, Y = 4 }));
            Assert.Equal(ShootResult.HitAndDestroyed, list.CheckShoot(new Shoot { X = 2, Y = 3 }));
            // A sunk ship is removed from the list, so a later shot on its cells misses.
            Assert.Empty(list.Ships);
            Assert.Equal(ShootResult.Mishit, list.CheckShoot(new Shoot { X = 2, Y = 3 }));
        }

        [Fact]
        public void ShipsCloserThanMinDistanceCollide()
        {
            Ship ship = new Ship(2, 2, ShipOrientation.Horizontal, ShipType.Destroyer);

            // With distance 1, ships touching the destroyer at (2,2) collide, diagonally included.
            // A one-cell gap, as at column 5 for (6,2) or row 3 for (2,4), does not.
            Assert.True(ship.HasColisionWithShip(new Ship(5, 3, ShipOrientation.Vertical, ShipType.Cruisier), 1));
            Assert.True(ship.HasColisionWithShip(new Ship(1, 3, ShipOrientation.Horizontal, ShipType.Submarine), 1));
            Assert.False(ship.HasColisionWithShip(new Ship(6, 2, ShipOrientation.Vertical, ShipType.Cruisier), 1));
            Assert.False(ship.HasColisionWithShip(new Ship(2, 4, ShipOrientation.Horizontal, ShipType.Destroyer), 1));
        }
    }
}
