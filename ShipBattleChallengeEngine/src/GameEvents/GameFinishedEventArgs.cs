/*
 * Event data for GameFinished: the winner and an optional message. When a fleet check fails,
 * GameMaster names the opposing player as winner and passes on the verifier's message.
 */
using System;
using ShipBattleChallenge.Model.Enums;

namespace ShipBattleChallenge.Engine.GameEvents
{
    public class GameFinishedEventArgs : EventArgs
    {
        private string _message;
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        private PlayerNumber _winner;
        public PlayerNumber Winner
        {
            get { return _winner; }
            set { _winner = value; }
        }

        public GameFinishedEventArgs(PlayerNumber winner)
        {
            Winner = winner;
        }
    }
}
