/*
 * Contract for a player: place a fleet, choose shots, learn each result.
 */
namespace ShipBattleChallenge.Model
{
    public interface IPlayer
    {
        ShipsList GenerateShipsList();
        Shoot GiveShoot();
        void LearnShootResult(Shoot shoot, Enums.ShootResult result);
    }
}
