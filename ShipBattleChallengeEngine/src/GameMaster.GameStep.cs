using ShipBattleChallenge.Engine.Exceptions;
using ShipBattleChallenge.Engine.GameEvents;
using ShipBattleChallenge.Model;
using ShipBattleChallenge.Model.Enums;

namespace ShipBattleChallenge.Engine
{
    public partial class GameMaster
    {
        /// <summary>
        /// One shot of the given player at the other player's fleet. Returns Finished when the turn
        /// passes, after a Mishit or a shot lost to ShootVerifier; after a hit the same player fires
        /// again.
        /// </summary>
        internal ShootResult PerformGameStep(PlayerNumber player)
        {
            IPlayer shooter = player == PlayerNumber.One ? _playerOne : _playerTwo;
            ShipsList target = player == PlayerNumber.One ? _playerTwoShips : _playerOneShips;
            Shoot shoot;
            try
            {
                shoot = _shootVerifier.PerformPlayerShoot(new GiveShootDelegate(shooter.GiveShoot));
            }
            catch (ShootException)
            {
                return ShootResult.Finished;
            }
            catch (ShootOutOfRangeException)
            {
                return ShootResult.Finished;
            }

            ShootResult result = target.CheckShoot(shoot);
            shooter.LearnShootResult(shoot, result);

            PlayerShootPerformedEventArgs spEa = new PlayerShootPerformedEventArgs();
            spEa.Player = player;
            spEa.Shoot = shoot;
            spEa.Result = result;
            spEa.OponentShipsLeft = target.Ships.Count;
            _playerShootPerformed?.Invoke(this, spEa);

            if (target.Ships.Count == 0)
            {
                _gameFinished = true;
                _gameFinishedHandler?.Invoke(this, new GameFinishedEventArgs(player));
            }
            return result == ShootResult.Mishit ? ShootResult.Finished : result;
        }
    }
}
