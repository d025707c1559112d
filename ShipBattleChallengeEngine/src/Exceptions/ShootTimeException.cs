/*
 * Raised by ShootVerifier when a player's shot is not ready after MaxShootTime.
 */
using System;

namespace ShipBattleChallenge.Engine.Exceptions
{
    public class ShootTimeException : Exception
    {
        public override string Message
        {
            get
            {
                return base.Message;
            }
        }
        public ShootTimeException(string message) : base(message) { }
    }
}
