using System;

namespace ShipBattleChallenge.Engine.Exceptions
{
    /// <summary>
    /// Raised when a shot coordinate is below zero or exceeds MaxX or MaxY.
    /// </summary>
    public class ShootOutOfRangeException : Exception
    {
        public override string Message
        {
            get
            {
                return base.Message;
            }
        }
        public ShootOutOfRangeException(string message) : base(message) { }
    }
}
