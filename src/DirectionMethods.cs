/*
 * Extension method that returns the opposite compass direction, so callers can write
 * dir.Opposite().
 */
namespace Base
{
    public static class DirectionMethods
    {
        public static Direction Opposite(this Direction direction)
        {
            switch (direction)
            {
                case Direction.East:
                    return Direction.West;
                case Direction.North:
                    return Direction.South;
                case Direction.West:
                    return Direction.East;
                case Direction.South:
                    return Direction.North;
                // Any value outside the four named directions falls back to North rather than
                // throwing.
                default:
                    return Direction.North;
            }
        }
    }
}
