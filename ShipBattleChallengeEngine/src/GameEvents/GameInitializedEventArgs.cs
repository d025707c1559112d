/*
 * Event data for GameInitialized, carrying both generated fleets. GameMaster raises it after fleet
 * verification whether or not the fleets passed, so handlers may receive fleets that contain ships
 * marked as incorrect.
 */
using System;
using ShipBattleChallenge.Model;

namespace ShipBattleChallenge.Engine.GameEvents
{
    public class GameInitializedEventArgs : EventArgs
    {
        private ShipsList _playerOneShips;
        public ShipsList PlayerOneShips
        {
            get { return _playerOneShips; }
            set { _playerOneShips = value; }
        }
        private ShipsList _playerTwoShips;
        public ShipsList PlayerTwoShips
        {
            get { return _playerTwoShips; }
            set { _playerTwoShips = value; }
        }

        public GameInitializedEventArgs(ShipsList playerOneShips, ShipsList playerTwoShips)
        {
            PlayerOneShips = playerOneShips;
            PlayerTwoShips = playerTwoShips;
        }
    }
}
