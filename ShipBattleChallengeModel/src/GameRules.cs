/*
 * Holds the board size, ship counts, shot time limit and ship spacing, all reset to fixed defaults
 * by Reload.
 */
using System.Collections.Generic;
using ShipBattleChallenge.Model.Enums;

namespace ShipBattleChallenge.Model
{
    public class GameRules
    {
        public int MaxX;
        public int MaxY;
        /// <summary>
        /// Maps each ship type to how many of it a fleet gets; the defaults give one of each.
        /// </summary>
        public Dictionary<ShipType, int> ShipsQuantity;
        public int MaxShootTime;
        public int MinShipsDistance;

        public GameRules()
        {
            this.ShipsQuantity = new Dictionary<ShipType, int>();
            Reload();
        }

        public void Reload()
        {
            MaxX = 9;
            MaxY = 9;
            // Clearing first matters: Dictionary.Add throws on an existing key, so a second Reload
            // would fail without it.
            ShipsQuantity.Clear();
            ShipsQuantity.Add(ShipType.Submarine, 1);
            ShipsQuantity.Add(ShipType.Cruisier, 1);
            ShipsQuantity.Add(ShipType.Destroyer, 1);
            ShipsQuantity.Add(ShipType.Battleship, 1);
            ShipsQuantity.Add(ShipType.AircraftCarrier, 1);
            MaxShootTime = 500;
            MinShipsDistance = 1;
            
        }
    }
}
