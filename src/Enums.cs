/*
 * Direction numbers four compass directions from zero; DirectionMask sets bit 1 << that number, so
 * masks combine with |.
 */
namespace Base
{
    public enum Direction
    {
        East = 0,
        North,
        West,
        South
    }

    public enum DirectionMask
    {
        East = 1 << 0,
        North = 1 << 1,
        West = 1 << 2,
        South = 1 << 3
    }

    public enum HexDirection {
		N, NE, SE, S, SW, NW
	}
}
