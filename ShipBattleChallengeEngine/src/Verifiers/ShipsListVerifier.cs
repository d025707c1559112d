/*
 * Checks a player's fleet against GameRules before a game starts: ship counts per type, then
 * spacing between ships, then board bounds, in that order. Each check marks the first offending
 * ship with SetShipIsNotCorrect and stops. Verify turns a failed check into a
 * ShipsListVerificationFailedException, so it either returns true or throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ShipBattleChallenge.Engine.Exceptions;
using ShipBattleChallenge.Model;
using ShipBattleChallenge.Model.Enums;

namespace ShipBattleChallenge.Engine.Verifiers
{
    class ShipsListVerifier
    {
        private GameRules rules;
        public ShipsListVerifier(GameRules rules)
        {
            this.rules = rules;
        }
        public bool Verify(ShipsList list)
        {
            // VerifyQuantity decrements the per-type allowances in place, so they are reloaded
            // before every fleet. Without this, the second fleet would be checked against whatever
            // allowances the first fleet left.
            rules.Reload();

            if (!VerifyQuantity(list.Ships, rules))
            {
                throw new ShipsListVerificationFailedException("Walkower: błędna ilość statków");
            }
            if (!VerifyAllignment(list.Ships, rules))
            {
                throw new ShipsListVerificationFailedException("Walkower: błędne ułożenie");
            }
            if (!VerifyPartsNotOutOfBoard(list.Ships, rules))
            {
                throw new ShipsListVerificationFailedException("Walkower: statek poza polem!");
            }
            return true;
        }

        private bool VerifyPartsNotOutOfBoard(List<Ship> list, GameRules rules)
        {
            foreach (var ship in list)
            {
                // The last cell along the ship's axis is start + length - 1, using the ShipType
                // value as the length. Example: a horizontal ship of value 4 at X = 7 ends at X =
                // 10, which fails when MaxX is 9.
                if (   ship.X < 0
                    || ship.Y < 0
                    || ship.X + (ship.Orientation == ShipOrientation.Horizontal ? (int)ship.ShipType : 1) - 1 > rules.MaxX
                    || ship.Y + (ship.Orientation == ShipOrientation.Vertical ? (int)ship.ShipType : 1) - 1 > rules.MaxY)
                {
                    ship.SetShipIsNotCorrect();
                    return false;
                }
            }
            return true;
        }

        private bool VerifyAllignment(List<Ship> ships, GameRules rules)
        {
            // Tests every unordered pair once, and only ships[i] of the first colliding pair is
            // marked. A fleet with fewer than two ships passes.
            for (int i = 0; i < ships.Count-1; i++)
            {
                for (int j = i + 1; j < ships.Count; j++)
                {
                    if (ships[i].HasColisionWithShip(ships[j], rules.MinShipsDistance))
                    {
                        ships[i].SetShipIsNotCorrect();
                        return false;
                    }
                }
            }
            return true;
        }

        public bool VerifyQuantity(List<Ship> ships, GameRules rules)
        {
            // An empty fleet fails at once, before any allowance is touched.
            if (ships.Count <= 0) return false;
            foreach (var ship in ships)
            {
                // Each ship uses one allowance of its type; going below zero means too many of
                // that type.
                rules.ShipsQuantity[ship.ShipType]--;
                if (rules.ShipsQuantity[ship.ShipType] < 0)
                {
                    ship.SetShipIsNotCorrect();
                    return false;
                }
            }

            // An allowance left over means too few ships of that type.
            return rules.ShipsQuantity.Values.All(q => q == 0);
        }
    }
}
