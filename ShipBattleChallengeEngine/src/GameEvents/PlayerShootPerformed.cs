/*
 * Handler signature for GameMaster's ShootPerformed event, which carries per-shot data.
 */
namespace ShipBattleChallenge.Engine.GameEvents
{
    public delegate void PlayerShootPerformed(object sender, PlayerShootPerformedEventArgs e);
}
