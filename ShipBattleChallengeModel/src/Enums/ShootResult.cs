/*
 * Outcome of a shot; Ship and ShipsList produce only Mishit, Hit and HitAndDestroyed.
 */
namespace ShipBattleChallenge.Model.Enums
{
    public enum ShootResult
    {
        Mishit = 1,
        Hit = 2,
        HitAndDestroyed = 3,
        Finished = 4
    }
}
