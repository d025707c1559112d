using System;
using System.Threading;
using ShipBattleChallenge.Engine.Exceptions;
using ShipBattleChallenge.Model;

namespace ShipBattleChallenge.Engine.Verifiers
{
    /// <summary>
    /// Runs one player's shot under the time and board limits of the given rules.
    /// </summary>
    class ShootVerifier
    {
        GameRules rules;

        private bool shootFinished = false;
        public ShootVerifier(GameRules rules)
        {
            this.rules = rules;
        }

        /// <summary>
        /// Waits the full MaxShootTime even when the shot returns sooner, so every shot costs at
        /// least that long.
        /// </summary>
        public Shoot PerformPlayerShoot(GiveShootDelegate shootMethod)
        {
            Shoot shoot = null;
            shootFinished = false;

            try
            {
                // The completion callback sets shootFinished, which is read only after the sleep;
                // a shot that timed out earlier may set it late, so this call must be complete too.
                IAsyncResult ior = shootMethod.BeginInvoke(new AsyncCallback(ShootFinishedOperations), null);
                System.Threading.Thread.Sleep(rules.MaxShootTime);
                if (shootFinished && ior.IsCompleted)
                {
                    shoot = shootMethod.EndInvoke(ior);
                }
                else
                {
                    throw new ShootTimeException("Shoot too long");
                }
            }
            catch (Exception)
            {
                throw new ShootException("Exception during shoot");
            }

            // The board spans 0..MaxX and 0..MaxY; a coordinate equal to MaxX or MaxY passes.
            if (shoot.X < 0 || shoot.Y < 0 || shoot.X > rules.MaxX || shoot.Y > rules.MaxY)
            {
                throw new ShootOutOfRangeException("Shoot out of board");
            }
            return shoot;
        }

        private void ShootFinishedOperations(IAsyncResult ar)
        {
            shootFinished = true;
        }
    }
}
