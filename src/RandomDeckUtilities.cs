/*
 * Builds arrays of consecutive integers for use as deck contents.
 */
namespace Base
{
    public static class RandomDeckUtilities
    {
        public static int[] CreateRange(int minInclusive, int maxInclusive)
        {
            // Both ends are included. CreateRange(2, 5) gives {2, 3, 4, 5}, and CreateRange(3)
            // gives {0, 1, 2, 3}.
            var values = new int[maxInclusive - minInclusive + 1];
            for (var i = 0; i < values.Length; i++)
            {
                values[i] = minInclusive + i;
            }

            return values;
        }

        public static int[] CreateRange(int maxInclusive)
        {
            return CreateRange(0, maxInclusive);
        }
    }
}
