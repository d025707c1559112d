/*
 * Thrown by ShootVerifier in place of any exception raised while getting a player's shot,
 * including a timeout.
 */
using System;

namespace ShipBattleChallenge.Engine.Exceptions
{
    public class ShootException : Exception
    {
        public override string Message
        {
            get
            {
                return base.Message;
            }
        }

        public ShootException(string message) : base(message) { }
    }
}
