/*
 * Data for a ShootPerformed event: which player fired, the shot itself, its ShootResult and how
 * many opposing ships remain. It has no constructor and every member is a plain settable property,
 * so senders fill the fields one by one.
 */
using System;
using ShipBattleChallenge.Model;
using ShipBattleChallenge.Model.Enums;

namespace ShipBattleChallenge.Engine.GameEvents
{
    public class PlayerShootPerformedEventArgs : EventArgs
    {
        private PlayerNumber _player;
        public PlayerNumber Player
        {
            get { return _player; }
            set { _player = value; }
        }
        private Shoot _shoot;
        public Shoot Shoot
        {
            get { return _shoot; }
            set { _shoot = value; }
        }
        private int _oponentShipsLeft;
        public int OponentShipsLeft
        {
            get { return _oponentShipsLeft; }
            set { _oponentShipsLeft = value; }
        }
        private ShootResult _result;
        public ShootResult Result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
