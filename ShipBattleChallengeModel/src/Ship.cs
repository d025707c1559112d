/*
 * Models one ship as a straight run of cells, built from a start point, an orientation and a
 * length taken from its type. The constructor lays out the parts, HasColisionWithShip tests
 * spacing against another ship, and ShootWasAccurate marks hit parts while counting down the
 * intact ones. A correctness flag starts true, can only be cleared from outside, and is read
 * through IsCorrect.
 */
using System.Collections.Generic;
using ShipBattleChallenge.Model.Enums;

namespace ShipBattleChallenge.Model
{
    public class Ship
    {
        private List<ShipPart> _parts;
        /// <summary>
        /// Counts intact parts; it starts at the ship's length and reaches zero when the last part
        /// is destroyed.
        /// </summary>
        private int partsLeft = 0;
        public List<ShipPart> Parts { get { return _parts; } }

        public ShipType ShipType { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public bool IsCorrect { get { return correct; } }
        public ShipOrientation Orientation { get; set; }

        private bool correct = true;
        
        public Ship(int x, int y, ShipOrientation orientation, ShipType type)
        {
            correct = true;
            this.X = x;
            this.Y = y;
            this.Orientation = orientation;
            this.ShipType = type;
            this.partsLeft = (int)type;
            this._parts = new List<ShipPart>();
            // Example: a Battleship (length 4) at (2,3) horizontal gets parts (2,3), (3,3), (4,3)
            // and (5,3).
            for (int i = 0; i < (int)type; i++)
            {
                ShipPart p = new ShipPart();
                if (orientation == ShipOrientation.Horizontal)
                {
                    p.X = x + i;
                    p.Y = y;
                }
                else if(orientation == ShipOrientation.Vertical)
                {
                    p.X = x;
                    p.Y = y + i;
                }
                _parts.Add(p);
            }
        }

        public bool HasColisionWithShip(Ship s, int minDistanse)
        {
            bool colision = false;
            foreach (ShipPart p in s.Parts)
            {
                // Tests each part of s against this ship's footprint widened by minDistanse on
                // every side; a horizontal Cruisier at (0,0) with distance 1 covers X from -1 to 2
                // and Y from -1 to 1.
                if (p.X <= X + (Orientation == ShipOrientation.Horizontal ? (int)ShipType : 1) - 1 + minDistanse && p.X >= X - minDistanse)
                {
                    if (p.Y <= Y + (Orientation == ShipOrientation.Vertical ? (int)ShipType : 1) - 1 + minDistanse && p.Y >= Y - minDistanse)
                    {
                        colision = true;
                    }
                }
            }

            return colision;
        }

        public ShootResult ShootWasAccurate(Shoot shoot)
        {
            foreach (ShipPart p in _parts)
            {
                // Only intact parts match, so a repeat shot on a destroyed cell returns Mishit and
                // leaves partsLeft unchanged.
                if (p.State == ShipPartState.OK && p.X == shoot.X && p.Y == shoot.Y)
                {
                    p.State = ShipPartState.Destroyed;
                    partsLeft--;

                    if (partsLeft == 0)
                    {
                        return ShootResult.HitAndDestroyed;
                    }
                    else 
                    {
                        return ShootResult.Hit;
                    }
                }

            }
            return ShootResult.Mishit;
        }

        public void SetShipIsNotCorrect()
        {
            correct = false;
        }
    }
}
