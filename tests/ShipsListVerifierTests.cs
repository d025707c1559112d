/*
 * Builds fleets from the sample player's placement plus hand-made ships and runs them through
 * ShipsListVerifier with default GameRules. Verify turns the thrown exception into its message, or
 * null for an accepted fleet, so each case compares a single string against one of the message
 * constants.
 */
using System.Linq;
using ShipBattleChallenge.Engine.Exceptions;
using ShipBattleChallenge.Engine.Verifiers;
using ShipBattleChallenge.Model;
using ShipBattleChallenge.Model.Enums;
using ShipBattleChallenge.Sample.Horizontal;
using Xunit;

namespace ShipBattleChallenge.Tests
{
    public class ShipsListVerifierTests
    {
        private const string Quantity = "Walkower: błędna ilość statków";
        private const string Allignment = "Walkower: błędne ułożenie";
        private const string OutOfBoard = "Walkower: statek poza polem!";

        /// <summary>
        /// The sample order is Submarine, Cruisier, Destroyer, Battleship, AircraftCarrier, so
        /// taking 4 drops the carrier.
        /// </summary>
        private static Ship[] SampleShips(int count)
        {
            return new SimpleVerticalPlayer().GenerateShipsList().Ships.Take(count).ToArray();
        }

        private static string Verify(params Ship[] ships)
        {
            ShipsList list = new ShipsList();
            foreach (Ship ship in ships)
            {
                list.AddShip(ship);
            }
            try
            {
                new ShipsListVerifier(new GameRules()).Verify(list);
                return null;
            }
            catch (ShipsListVerificationFailedException e)
            {
                return e.Message;
            }
        }

        [Fact]
        public void WrongFleetsFailWithTheirMessage()
        {
            Ship destroyer = new Ship(0, 0, ShipOrientation.Horizontal, ShipType.Destroyer);
            Ship cruisier = new Ship(0, 1, ShipOrientation.Horizontal, ShipType.Cruisier);
            Ship[] others = {
                new Ship(5, 0, ShipOrientation.Vertical, ShipType.AircraftCarrier),
                new Ship(7, 0, ShipOrientation.Vertical, ShipType.Battleship),
                new Ship(9, 0, ShipOrientation.Vertical, ShipType.Submarine) };

            Assert.Null(Verify(SampleShips(5)));
            // Six ships fail the quantity rule just as four or none do.
            Assert.Equal(Quantity, Verify(SampleShips(5).Concat(new[] { new Ship(0, 9, ShipOrientation.Horizontal, ShipType.Submarine) }).ToArray()));
            Assert.Equal(Quantity, Verify(SampleShips(4)));
            Assert.Equal(Quantity, Verify());
            // Adjacent ships fail whichever of the pair is checked first.
            Assert.Equal(Allignment, Verify(new[] { destroyer, cruisier }.Concat(others).ToArray()));
            Assert.Equal(Allignment, Verify(new[] { cruisier, destroyer }.Concat(others).ToArray()));
            // With four sample ships plus a carrier the quantity rule passes, which isolates the
            // board check. Vertical from row 6, the carrier runs past row 9. Below, column 10 lies
            // off the board.
            Assert.Equal(OutOfBoard, Verify(SampleShips(4).Concat(new[] { new Ship(9, 6, ShipOrientation.Vertical, ShipType.AircraftCarrier) }).ToArray()));
            Assert.Equal(OutOfBoard, Verify(SampleShips(4).Concat(new[] { new Ship(10, 0, ShipOrientation.Vertical, ShipType.AircraftCarrier) }).ToArray()));
        }
    }
}
