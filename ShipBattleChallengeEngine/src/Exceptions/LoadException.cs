/*
 * Exception that GameMaster.InitGame throws when a player library yields no player. The two flags
 * say which side is missing, and ThrowMe is true when either one is.
 */
using System;

namespace ShipBattleChallenge.Engine.Exceptions
{
    public class LoadException : Exception
    {
        private bool _playerOneIsNull;
        public bool PlayerOneIsNull
        {
            get { return _playerOneIsNull; }
            set { _playerOneIsNull = value; }
        }
        private bool _playerTwoIsNull;
        public bool PlayerTwoIsNull
        {
            get { return _playerTwoIsNull; }
            set { _playerTwoIsNull = value; }
        }
        public bool ThrowMe { get { return PlayerOneIsNull || PlayerTwoIsNull; } }
        public override string Message
        {
            get
            {
                return base.Message;
            }
        }
        public LoadException(string message) : base(message) { }
    }
}
