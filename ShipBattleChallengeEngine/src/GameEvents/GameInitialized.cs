/*
 * Handler signature for GameMaster's GameInitialized event, raised once both fleets exist.
 */
namespace ShipBattleChallenge.Engine.GameEvents
{
    public delegate void GameInitialized(object sender, GameInitializedEventArgs e);
}
