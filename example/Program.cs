/*
 * Loads two player plug-in assemblies into a GameMaster, attaches console printers to its
 * initialization, shot and finish events, then initializes and plays one match. Exit code 2 means
 * too few arguments, 1 means InitGame threw LoadException, and 0 means PlayGame returned. The
 * handlers are attached before both calls so that events raised by either call reach the console.
 */
using System;
using System.IO;
using ShipBattleChallenge.Engine;
using ShipBattleChallenge.Engine.Exceptions;
using ShipBattleChallenge.Engine.GameEvents;
using ShipBattleChallenge.Model;

namespace ShipBattleChallenge.Example
{
    /// <summary>
    /// Plays one match between two player plug-ins: Program LIB1.dll LIB2.dll [gameSpeed].
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: Program LIB1.dll LIB2.dll [gameSpeed]");
                return 2;
            }
            // Speed defaults to 1, the value the tests also pass.
            int gameSpeed = args.Length > 2 ? int.Parse(args[2]) : 1;
            // Full paths make relative arguments resolve against the current directory before
            // GameMaster receives them.
            GameMaster gameMaster = new GameMaster(Path.GetFullPath(args[0]), Path.GetFullPath(args[1]), gameSpeed);
            gameMaster.GameInitialized += OnGameInitialized;
            gameMaster.ShootPerformed += OnShootPerformed;
            gameMaster.GameFinished += OnGameFinished;
            try
            {
                gameMaster.InitGame();
            }
            catch (LoadException e)
            {
                // Each flag reports one plug-in without an IPlayer, and both may be set, so both
                // lines can print.
                if (e.PlayerOneIsNull) Console.WriteLine("Player One: no IPlayer in " + args[0]);
                if (e.PlayerTwoIsNull) Console.WriteLine("Player Two: no IPlayer in " + args[1]);
                return 1;
            }
            gameMaster.PlayGame();
            return 0;
        }

        static void OnGameInitialized(object sender, GameInitializedEventArgs e)
        {
            PrintShips("One", e.PlayerOneShips);
            PrintShips("Two", e.PlayerTwoShips);
        }

        static void PrintShips(string player, ShipsList list)
        {
            foreach (Ship ship in list.Ships)
            {
                // A ship whose IsCorrect is false, as the first ship of a rejected fleet is, gets
                // a trailing marker.
                Console.WriteLine("Player {0} ship: {1} ({2}, {3}) {4}{5}", player, ship.ShipType, ship.X, ship.Y,
                    ship.Orientation, ship.IsCorrect ? "" : " NOT CORRECT");
            }
        }

        static void OnShootPerformed(object sender, PlayerShootPerformedEventArgs e)
        {
            Console.WriteLine("Player {0} shoots ({1}, {2}): {3}, opponent ships left: {4}", e.Player, e.Shoot.X, e.Shoot.Y,
                e.Result, e.OponentShipsLeft);
        }

        static void OnGameFinished(object sender, GameFinishedEventArgs e)
        {
            // Message is null for a win earned by shooting and set for a walkover such as a
            // rejected fleet.
            Console.WriteLine("Winner: Player " + e.Winner + (e.Message != null ? " (" + e.Message + ")" : ""));
        }
    }
}
