/*
 * Shuffle-bag randomness. A deck shuffles a fixed array, hands out items in order, and reshuffles
 * after the last one, so each slot comes up exactly once per pass. RandomDeck shuffles and returns
 * its items directly. RandomDeckDynamic shuffles indices into a separate values array, so values
 * can change during a pass without disturbing the order. The chance classes build bool decks in
 * which the count of true items sets the hits per pass.
 */
using UnityEngine;

namespace Base
{
    public class RandomChance : RandomDeck<bool>
    {
        private RandomChance(bool[] items) : base(items)
        {
        }

        public static RandomChance Deck(bool[] items)
        {
            return new RandomChance(items);
        }

        public static RandomChance HitsPerSet(int hits, int outOf)
        {
            return new RandomChance(LoadChances(hits, outOf));
        }

        public static RandomChance Probability(float p, int size = 10)
        {
            var array = new bool[size];
            // p is clamped to the range 0 to 1, then rounded. For example, p = 0.33 with size 10
            // gives 3.3, which rounds to 3 true slots in each pass of 10.
            var hits = Mathf.RoundToInt(size * Mathf.Clamp01(p));
            for (var i = 0; i < size; i++)
            {
                array[i] = i < hits;
            }

            return new RandomChance(array);
        }

        static bool[] LoadChances(int hits, int outOf)
        {
            var result = new bool[outOf];
            // hits must not exceed outOf, or this loop writes past the end of the array.
            for (var i = 0; i < hits; i++)
            {
                result[i] = true;
            }

            return result;
        }
    }

    public class RandomChanceDynamic : RandomDeckDynamic<bool>
    {
        private int hitCount;

        public RandomChanceDynamic(float probability, int size = 10)
            : base(LoadChances(probability, size))
        {
            // The count is cached so UpdateProbability can skip rewriting when rounding yields the
            // same number of hits.
            hitCount = CalculateHitCount(probability, size);
        }

        private static int CalculateHitCount(float probability, int size)
        {
            return Mathf.RoundToInt(size * Mathf.Clamp01(probability));
        }

        static bool[] LoadChances(float p, int size)
        {
            var result = new bool[size];
            var hits = CalculateHitCount(p, size);
            for (var i = 0; i < hits; i++)
            {
                result[i] = true;
            }

            return result;
        }

        public void UpdateProbability(float newProbability)
        {
            // The deck size stays fixed, and only the count of true values changes, written to the
            // front of Values. Because indices rather than values are shuffled, the current pass
            // continues with the new ratio.
            var newHitsCount = CalculateHitCount(newProbability, Values.Length);
            if (newHitsCount == hitCount)
            {
                return;
            }

            hitCount = newHitsCount;
            for (var i = 0; i < Values.Length; i++)
            {
                Values[i] = i < hitCount;
            }
        }
    }

    public class RandomDeck<T> : RandomDeckBase<T, T>
    {
        public RandomDeck(T[] items) : base(items)
        {
        }

        protected override T ShuffledToReturns(T item)
        {
            return item;
        }
    }

    public abstract class RandomDeckBase<TShuffled, TReturns> : IRandomDeck
    {
        readonly TShuffled[] items;
        int idx;

        protected RandomDeckBase(TShuffled[] items)
        {
            this.items = items;
            // The passed array is stored, not copied, and shuffled in place, so the caller's array
            // order changes too.
            Shuffle();
        }

        public TReturns Next()
        {
            var returns = items[idx];
            // After the last item, idx wraps to 0 and the deck reshuffles for the next pass. The
            // deck must not be empty, or the modulo divides by zero.
            idx = (idx + 1) % items.Length;
            if (idx == 0)
            {
                Shuffle();
            }

            return ShuffledToReturns(returns);
        }

        public void Shuffle()
        {
            // Fisher–Yates shuffle. Random.Range excludes its int maximum, so i + 1 lets a slot
            // stay in place.
            for (var i = items.Length - 1; i > 0; i--)
            {
                var index = Random.Range(0, i + 1);
                (items[index], items[i]) = (items[i], items[index]);
            }
        }

        protected abstract TReturns ShuffledToReturns(TShuffled item);
    }

    public class RandomDeckDynamic<T> : RandomDeckBase<int, T>
    {
        private readonly T[] values;
        public T[] Values => values;

        /// <summary>
        /// Indices 0 to n−1 are what gets shuffled; the values array keeps its order, so
        /// UpdateProbability can rewrite it safely.
        /// </summary>
        public RandomDeckDynamic(T[] items) : base(LoadIndices(items.Length))
        {
            values = items;
        }

        private static int[] LoadIndices(int size)
        {
            var indices = new int[size];
            for (var i = 0; i < size; i++)
            {
                indices[i] = i;
            }

            return indices;
        }


        protected override T ShuffledToReturns(int item)
        {
            return values[item];
        }
    }
}
