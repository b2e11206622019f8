/*
 * Translates between a Selectable's explicit navigation links and compass directions, with left as
 * West, right as East, down as South and up as North.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Base
{
    public static class SelectableExtensions
    {
        public static Direction GetNeighborDirection(this Selectable source, Selectable neighbor)
        {
            Navigation nav = source.navigation;
            // Checked in left, right, down, up order, so a neighbor linked in several slots
            // reports the first; a null neighbor matches the first empty slot.
            if (nav.selectOnLeft == neighbor)
            {
                return Direction.West;
            }
            else if (nav.selectOnRight == neighbor)
            {
                return Direction.East;
            }
            else if (nav.selectOnDown == neighbor)
            {
                return Direction.South;
            }
            else if (nav.selectOnUp == neighbor)
            {
                return Direction.North;
            }
            // No link matches: callers get -1 cast to Direction and must test for it.
            return (Direction)(-1);
        }
        public static Selectable GetNeighborInDirection(this Selectable source, Direction direction)
        {
            Navigation nav = source.navigation;
            switch (direction)
            {
                case Direction.East: return nav.selectOnRight;
                case Direction.North: return nav.selectOnUp;
                case Direction.West: return nav.selectOnLeft;
                case Direction.South: return nav.selectOnDown;
                default:
                    break;
            }
            return null;
        }
    }
}
