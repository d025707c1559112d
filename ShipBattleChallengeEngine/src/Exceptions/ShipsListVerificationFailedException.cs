/*
 * Thrown by ShipsListVerifier when a fleet fails a check. InitGame catches it and passes its
 * message on through GameFinished.
 */
using System;

namespace ShipBattleChallenge.Engine.Exceptions
{
    public class ShipsListVerificationFailedException : Exception
    {
        public override string Message
        {
            get
            {
                return base.Message;
            }
        }
        public ShipsListVerificationFailedException(string message) : base(message) { }
    }
}
