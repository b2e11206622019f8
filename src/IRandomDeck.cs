namespace Base
{
    /// <summary>
    /// Common face of every deck, so decks of any item type can share one cache.
    /// </summary>
    public interface IRandomDeck
    {
        void Shuffle();
    }
}
