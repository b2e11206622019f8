/*
 * Singleton registry of named decks, so separate callers can share one deck's position and shuffle
 * state by name. The Register helpers build chance decks and store them under a name. GetDeck
 * returns default, which is null for classes, when the name is missing or the stored deck has
 * another type.
 */
using System.Collections.Generic;

namespace Base
{
    public class RandomDecksCache : Singleton<RandomDecksCache>
    {
        private readonly Dictionary<string, IRandomDeck> cache;

        public RandomDecksCache()
        {
            cache = new Dictionary<string, IRandomDeck>();
        }

        public bool IsRegistered(string name)
        {
            return cache.ContainsKey(name);
        }

        public bool IsRegistered<TDeck>(string name)
        {
            // Checks both that the name exists and that the stored deck is of the requested type.
            return IsRegistered(name) && cache[name] is TDeck;
        }

        public void Register(string name, IRandomDeck deck)
        {
            // Registering an existing name replaces the deck; references to the old deck keep
            // working on their own.
            cache[name] = deck;
        }

        public RandomChance RegisterChance(string name, int hits, int size)
        {
            var deck = RandomChance.HitsPerSet(hits, size);
            Register(name, deck);
            return deck;
        }

        public RandomChanceDynamic RegisterChanceDynamic(string name, float probability, int size)
        {
            var deck = new RandomChanceDynamic(probability, size);
            Register(name, deck);
            return deck;
        }

        public TDeck GetDeck<TDeck>(string name) where TDeck : IRandomDeck
        {
            cache.TryGetValue(name, out IRandomDeck iDeck);
            if (iDeck is TDeck deck)
            {
                return deck;
            }

            return default;
        }
    }
}
