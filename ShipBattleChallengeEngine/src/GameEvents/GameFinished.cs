/*
 * Handler signature for GameMaster's GameFinished event, carrying the winner and a message.
 */
namespace ShipBattleChallenge.Engine.GameEvents
{
    public delegate void GameFinished(object sender, GameFinishedEventArgs e);
}
