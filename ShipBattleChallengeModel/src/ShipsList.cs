/*
 * Holds a player's fleet and resolves shots against it, removing each ship once it is sunk.
 */
using System.Collections.Generic;
using ShipBattleChallenge.Model.Enums;

namespace ShipBattleChallenge.Model
{
    public class ShipsList
    {
        private List<Ship> ships;

        public List<Ship> Ships { get { return ships; } }
        
        public ShipsList()
        {
            ships = new List<Ship>();
        }

        public void AddShip(Ship ship)
        {
            ships.Add(ship);
        }

        public ShootResult CheckShoot(Shoot shoot)
        {
            // Returns as soon as any ship reports Hit or HitAndDestroyed, so later ships are not
            // asked; Mishit comes only when every ship misses.
            for (int i = 0; i < ships.Count; i++)
            {
                ShootResult res = ships[i].ShootWasAccurate(shoot);
                if (res == ShootResult.Hit)
                {
                    return ShootResult.Hit;
                }
                else if (res == ShootResult.HitAndDestroyed)
                {
                    // A sunk ship is dropped, so Ships shrinks as ships sink and later shots never
                    // reach it.
                    ships.RemoveAt(i);
                    i--;
                    return ShootResult.HitAndDestroyed;
                }
            }
            return ShootResult.Mishit;
        }
    }
}
