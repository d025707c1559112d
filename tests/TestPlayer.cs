/*
 * A scripted IPlayer whose fleet is fixed by the constructor and whose shots are queued by Fires.
 * Each GiveShoot waits ShootDelay and then dequeues the next shot in order. LearnShootResult keeps
 * only the results, for later assertions.
 */
using System.Collections.Generic;
using System.Threading;
using ShipBattleChallenge.Model;
using ShipBattleChallenge.Model.Enums;

namespace ShipBattleChallenge.Tests
{
    /// <summary>
    /// A player that fires the given shots in turn, each after ShootDelay ms, and keeps what it learns.
    /// </summary>
    class TestPlayer : IPlayer
    {
        private ShipsList _ships = new ShipsList();
        private Queue<Shoot> _shoots = new Queue<Shoot>();
        private List<ShootResult> _learned = new List<ShootResult>();
        public List<ShootResult> Learned { get { return _learned; } }
        public int ShootDelay { get; set; }

        /// <summary>
        /// With no ships the fleet is empty, which is harmless when the player is installed after
        /// InitGame has already taken fleets.
        /// </summary>
        public TestPlayer(params Ship[] ships)
        {
            foreach (Ship ship in ships)
            {
                _ships.AddShip(ship);
            }
        }

        /// <summary>
        /// Returns the same player so that calls chain.
        /// </summary>
        public TestPlayer Fires(int x, int y)
        {
            _shoots.Enqueue(new Shoot { X = x, Y = y });
            return this;
        }

        public ShipsList GenerateShipsList()
        {
            return _ships;
        }

        public Shoot GiveShoot()
        {
            // ShootDelay defaults to 0, giving no wait. The tests raise it to make shots arrive
            // late.
            Thread.Sleep(ShootDelay);
            // Dequeue throws InvalidOperationException once more shots are requested than were
            // queued.
            return _shoots.Dequeue();
        }

        public void LearnShootResult(Shoot shoot, ShootResult result)
        {
            // The shot itself is not stored, only its result, in call order.
            _learned.Add(result);
        }
    }
}
