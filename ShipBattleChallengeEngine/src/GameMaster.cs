/*
 * Loads two player implementations from assembly files, checks the fleets they generate, then runs
 * the match turn by turn. The constructors resolve both players, and InitGame must run next.
 * InitGame leaves _gameInitialized true only when both fleets pass ShipsListVerifier; otherwise it
 * raises GameFinished naming the other side as winner. PlayGame runs only on an initialized,
 * unfinished game and alternates turns through PerformGameStep until _gameFinished is set or
 * ContinueGame is cleared. UnloadGame, InitGame and those loops all read or write the shared
 * _gameFinished flag.
 */
using System;
using System.Reflection;
using ShipBattleChallenge.Engine.Exceptions;
using ShipBattleChallenge.Engine.GameEvents;
using ShipBattleChallenge.Engine.Verifiers;
using ShipBattleChallenge.Model;
using ShipBattleChallenge.Model.Enums;

namespace ShipBattleChallenge.Engine
{
    /// <summary>
    /// Signature of a player's shot method; ShootVerifier invokes it asynchronously so it can time
    /// the shot.
    /// </summary>
    public delegate Shoot GiveShootDelegate();
    public partial class GameMaster
    {
        /// <summary>
        /// Handlers are kept in private delegate fields so the class can raise each event with
        /// ?.Invoke, which does nothing while no one is subscribed.
        /// </summary>
        private PlayerShootPerformed _playerShootPerformed;
        public event PlayerShootPerformed ShootPerformed
        {
            add { _playerShootPerformed += value; }
            remove { _playerShootPerformed -= value; }
        }
        private GameFinished _gameFinishedHandler;
        public event GameFinished GameFinished
        {
            add { _gameFinishedHandler += value; }
            remove { _gameFinishedHandler -= value; }
        }
        private GameInitialized _gameInitializationFinished;
        public event GameInitialized GameInitialized
        {
            add { _gameInitializationFinished += value; }
            remove { _gameInitializationFinished -= value; }
        }
        /// <summary>
        /// These fields are internal rather than private, so other code in this assembly can read
        /// and change game state directly.
        /// </summary>
        internal IPlayer _playerOne;
        internal IPlayer _playerTwo;
        internal ShootVerifier _shootVerifier;
        internal ShipsList _playerOneShips;
        internal ShipsList _playerTwoShips;
        internal bool _gameInitialized;
        internal bool _gameFinished;
        private int _gameSpeed;
        public int GameSpeed
        {
            get { return _gameSpeed; }
            set { _gameSpeed = value; }
        }

        private bool _continueGame;
        public bool ContinueGame
        {
            get { return _continueGame; }
            set { _continueGame = value; }
        }
        /// <summary>
        /// Chains to the two-argument constructor, which first sets GameSpeed to 1; this body then
        /// overrides that value.
        /// </summary>
        public GameMaster(string lib1Path, string lib2Path, int gameSpeed) : this(lib1Path, lib2Path)
        {
            GameSpeed = gameSpeed;
            ContinueGame = true;
        }
        public GameMaster(string lib1Path, string lib2Path)
        {
            // A file that contains no player type yields null here rather than an error; InitGame
            // reports that case later.
            _playerOne = ResolvePlayerFromAssembly(Assembly.LoadFile(lib1Path));
            _playerTwo = ResolvePlayerFromAssembly(Assembly.LoadFile(lib2Path));
            ContinueGame = true;
            this.GameSpeed = 1;
        }
        public void InitGame()
        {
            // The LoadException is built up front and thrown only when at least one player failed
            // to resolve; its flags say which.
            LoadException ex = new LoadException("Library not well prepared");
            ex.PlayerOneIsNull = _playerOne == null;
            ex.PlayerTwoIsNull = _playerTwo == null;
            if (ex.ThrowMe) throw ex;

            try
            {
                // Set before verification so the catch blocks below can clear it; it stays true
                // only when both fleets pass.
                _gameInitialized = true;
                _gameFinished = false;

                GameRules rules = new GameRules();
                _shootVerifier = new ShootVerifier(rules);
                ShipsListVerifier shipsVerifier = new ShipsListVerifier(rules);
                _playerOneShips = _playerOne.GenerateShipsList();
                _playerTwoShips = _playerTwo.GenerateShipsList();
                try
                {
                    shipsVerifier.Verify(_playerOneShips);
                }
                catch (ShipsListVerificationFailedException e)
                {
                    _gameInitialized = false;
                    // A failed fleet forfeits the game: the opposing player is named winner and
                    // the verifier's message is passed on.
                    GameFinishedEventArgs feEa = new GameFinishedEventArgs(PlayerNumber.Two);
                    feEa.Message = e.Message;
                    _gameFinishedHandler?.Invoke(this, feEa);
                }
                // The second fleet is checked even when the first failed, so its ships are marked
                // too; GameFinished is raised only for the first failure.
                try
                {
                    shipsVerifier.Verify(_playerTwoShips);
                }
                catch (ShipsListVerificationFailedException e)
                {
                    GameFinishedEventArgs feEa = new GameFinishedEventArgs(PlayerNumber.One);
                    feEa.Message = e.Message;
                    // Because of this check, the single event sent when both fleets fail names
                    // player two as winner.
                    if (_gameInitialized) _gameFinishedHandler?.Invoke(this, feEa);
                    _gameInitialized = false;
                }
            }
            catch (Exception e)
            {
                // Any other failure, such as a player throwing from GenerateShipsList, marks the
                // game finished through UnloadGame. It is then rethrown wrapped, with the original
                // kept as the inner exception.
                _gameInitialized = false;
                UnloadGame();
                throw new Exception("InitGame exception " + e.Message, e);
            }
            // Raised even after a failed fleet check.
            this._gameInitializationFinished?.Invoke(this, new GameInitializedEventArgs(_playerOneShips, _playerTwoShips));
        }
        public void PlayGame()
        {
            if (_gameInitialized && !_gameFinished)
            {
                while (!_gameFinished && ContinueGame)
                {
                    // Player one keeps shooting until a step returns ShootResult.Finished, which
                    // ends the turn, or until the game ends; player two's turn follows the same
                    // pattern. ContinueGame is checked only between full rounds.
                    while (PerformGameStep(PlayerNumber.One) != ShootResult.Finished && !_gameFinished)
                    {
                        // Pauses for (GameSpeed - 1) * 200 ms: GameSpeed 1 gives no pause, and
                        // GameSpeed 3 gives 400 ms.
                        System.Threading.Thread.Sleep((GameSpeed - 1) * 200);
                    }
                    if (!_gameFinished)
                    {
                        System.Threading.Thread.Sleep((GameSpeed - 1) * 200);
                        while (PerformGameStep(PlayerNumber.Two) != ShootResult.Finished && !_gameFinished)
                        {
                            System.Threading.Thread.Sleep((GameSpeed - 1) * 200);
                        }
                        System.Threading.Thread.Sleep((GameSpeed - 1) * 200);
                    }
                }
            }
        }

        public void UnloadGame()
        {
            // Only sets the flag. PlayGame's loops see it at their next check, and PlayGame will
            // not start while it is set until InitGame clears it.
            _gameFinished = true;
        }

        private IPlayer ResolvePlayerFromAssembly(Assembly asm)
        {
            // Takes the first type, in GetTypes order, that implements an interface with a
            // matching full name. Matching is by name, not by Type identity, and the instance is
            // created through the type's parameterless constructor.
            Type[] types = asm.GetTypes();
            foreach (var t in types)
            {
                Type[] ifaces = t.GetInterfaces();
                foreach (var iF in ifaces)
                {
                    if (iF.FullName == "ShipBattleChallenge.Model.IPlayer")
                    {
                        return (IPlayer)asm.CreateInstance(t.FullName);
                    }
                }
            }
            return null;
        }
    }
}
