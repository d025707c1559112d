/*
 * Runs real GameMaster matches with the sample plug-in as player one and a chosen assembly as
 * player two, recording every event in the instance lists. Some tests replace a player through the
 * internal _playerOne or _playerTwo field after InitGame and then call PerformGameStep directly,
 * which checks the turn rules: a hit keeps the turn, while a mishit or a lost shot passes it.
 * xUnit builds a new instance for each test, so the lists start empty each time.
 */
using System.Collections.Generic;
using System.Linq;
using ShipBattleChallenge.Engine;
using ShipBattleChallenge.Engine.Exceptions;
using ShipBattleChallenge.Engine.GameEvents;
using ShipBattleChallenge.Model;
using ShipBattleChallenge.Model.Enums;
using ShipBattleChallenge.Sample.Horizontal;
using Xunit;

namespace ShipBattleChallenge.Tests
{
    public class GameMasterTests
    {
        /// <summary>
        /// The assembly that holds SimpleVerticalPlayer serves as a plug-in path.
        /// </summary>
        private static readonly string SamplePath = typeof(SimpleVerticalPlayer).Assembly.Location;
        private List<PlayerShootPerformedEventArgs> _shoots = new List<PlayerShootPerformedEventArgs>();
        private List<GameFinishedEventArgs> _finished = new List<GameFinishedEventArgs>();
        private GameInitializedEventArgs _initialized;

        private GameMaster CreateGame(string lib2Path)
        {
            GameMaster gameMaster = new GameMaster(SamplePath, lib2Path, 1);
            gameMaster.ShootPerformed += (s, e) => _shoots.Add(e);
            gameMaster.GameFinished += (s, e) => _finished.Add(e);
            gameMaster.GameInitialized += (s, e) => _initialized = e;
            return gameMaster;
        }

        [Fact]
        public void PluginWithoutPlayerFailsInitGame()
        {
            // The assembly that declares IPlayer has no implementation of it, so only player two
            // fails to load.
            GameMaster gameMaster = CreateGame(typeof(IPlayer).Assembly.Location);

            LoadException e = Assert.Throws<LoadException>(() => gameMaster.InitGame());
            Assert.False(e.PlayerOneIsNull);
            Assert.True(e.PlayerTwoIsNull);
        }

        [Fact]
        public void SampleAgainstSampleIsWonByPlayerOne()
        {
            GameMaster gameMaster = CreateGame(SamplePath);
            gameMaster.InitGame();
            gameMaster.PlayGame();

            GameFinishedEventArgs finished = Assert.Single(_finished);
            Assert.Equal(PlayerNumber.One, finished.Winner);
            Assert.Null(finished.Message);
            // The sample's first shot (0,0) falls in the empty column 0, so the mishit passes the
            // second shot to player two.
            Assert.Equal(PlayerNumber.Two, _shoots[1].Player);
            PlayerShootPerformedEventArgs last = _shoots.Last();
            // Both sides use the same fleet and the same column-by-column shots, so player one,
            // shooting first, finishes first. Columns 0 to 8 take 9 × 10 = 90 shots, and five more
            // reach (9,4), sinking the carrier that stands in column 9. That gives 95.
            Assert.Equal(new[] { 9, 4, 0 }, new[] { last.Shoot.X, last.Shoot.Y, last.OponentShipsLeft });
            Assert.Equal(ShootResult.HitAndDestroyed, last.Result);
            Assert.Equal(95, _shoots.Count(e => e.Player == PlayerNumber.One));
        }

        [Fact]
        public void HitKeepsTurnAndMishitPassesIt()
        {
            GameMaster gameMaster = CreateGame(SamplePath);
            gameMaster.InitGame();
            // (3,0) hits the cruiser standing in column 3 without sinking it. (0,0) hits nothing.
            TestPlayer player = new TestPlayer().Fires(3, 0).Fires(0, 0);
            // The swap comes after InitGame, so player two's sample fleet stays the target.
            gameMaster._playerOne = player;

            Assert.Equal(ShootResult.Hit, gameMaster.PerformGameStep(PlayerNumber.One));
            // PerformGameStep turns Mishit into Finished, while the event and LearnShootResult
            // still receive Mishit.
            Assert.Equal(ShootResult.Finished, gameMaster.PerformGameStep(PlayerNumber.One));
            Assert.Equal(new List<ShootResult> { ShootResult.Hit, ShootResult.Mishit }, _shoots.Select(e => e.Result).ToList());
            Assert.Equal(new List<ShootResult> { ShootResult.Hit, ShootResult.Mishit }, player.Learned);
            // The count is taken after the shot, and a hit that does not sink leaves all 5 ships.
            Assert.Equal(5, _shoots[0].OponentShipsLeft);
        }

        [Fact]
        public void ShotOutOfBoardOrTooSlowLosesTurn()
        {
            GameMaster gameMaster = CreateGame(SamplePath);
            gameMaster.InitGame();
            // (10,0) and (0,10) fall off the 10 × 10 board. The next two shots are in range but
            // arrive after the 700 ms delay set below.
            TestPlayer player = new TestPlayer().Fires(10, 0).Fires(0, 10).Fires(3, 0).Fires(3, 1);
            gameMaster._playerTwo = player;

            Assert.Equal(ShootResult.Finished, gameMaster.PerformGameStep(PlayerNumber.Two));
            Assert.Equal(ShootResult.Finished, gameMaster.PerformGameStep(PlayerNumber.Two));
            player.ShootDelay = 700;
            Assert.Equal(ShootResult.Finished, gameMaster.PerformGameStep(PlayerNumber.Two));
            Assert.Equal(ShootResult.Finished, gameMaster.PerformGameStep(PlayerNumber.Two));
            // A lost shot raises no event and is never reported to the shooter.
            Assert.Empty(_shoots);
            Assert.Empty(player.Learned);
        }

        [Fact]
        public void ContinueGameEndsAfterRoundAndUnloadGameAtOnce()
        {
            GameMaster gameMaster = CreateGame(SamplePath);
            gameMaster.InitGame();
            // The flag is cleared during the first shot, yet player two still fires, so the
            // current round ends before the game stops.
            gameMaster.ShootPerformed += (s, e) => gameMaster.ContinueGame = false;
            gameMaster.PlayGame();
            Assert.Equal(new List<PlayerNumber> { PlayerNumber.One, PlayerNumber.Two }, _shoots.Select(e => e.Player).ToList());

            _shoots.Clear();
            gameMaster = CreateGame(SamplePath);
            gameMaster.InitGame();
            // UnloadGame stops play during the first shot, and no winner is ever announced.
            gameMaster.ShootPerformed += (s, e) => gameMaster.UnloadGame();
            gameMaster.PlayGame();
            Assert.Single(_shoots);
            Assert.Empty(_finished);
        }

        [Fact]
        public void FailedFleetEndsGameAtInitGame()
        {
            GameMaster gameMaster = CreateGame(SamplePath);
            // A horizontal destroyer at (0,0) and a cruiser at (0,1) lie in touching rows, so the
            // fleet breaks the alignment rule.
            gameMaster._playerOne = new TestPlayer(new Ship(0, 0, ShipOrientation.Horizontal, ShipType.Destroyer),
                new Ship(0, 1, ShipOrientation.Horizontal, ShipType.Cruisier),
                new Ship(5, 0, ShipOrientation.Vertical, ShipType.AircraftCarrier),
                new Ship(7, 0, ShipOrientation.Vertical, ShipType.Battleship),
                new Ship(9, 0, ShipOrientation.Vertical, ShipType.Submarine));
            // The walkover is decided by InitGame, so PlayGame afterwards fires no shots.
            gameMaster.InitGame();
            gameMaster.PlayGame();

            GameFinishedEventArgs finished = Assert.Single(_finished);
            Assert.Equal(PlayerNumber.Two, finished.Winner);
            Assert.Equal("Walkower: błędne ułożenie", finished.Message);
            // The rejected ship is marked by the verification.
            Assert.False(_initialized.PlayerOneShips.Ships[0].IsCorrect);
            Assert.Equal(5, _initialized.PlayerTwoShips.Ships.Count);
            Assert.Empty(_shoots);

            // A host need not listen to any event.
            gameMaster = new GameMaster(SamplePath, SamplePath, 1);
            // No handler is attached here. PerformGameStep invokes its events null-conditionally,
            // and the sample's miss at (0,0) yields Finished.
            gameMaster.InitGame();
            Assert.Equal(ShootResult.Finished, gameMaster.PerformGameStep(PlayerNumber.One));
        }
    }
}
