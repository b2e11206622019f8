namespace Base
{
    /// <summary>
    /// Sound event groups reached through Events.Sound.
    /// </summary>
    public class SoundEvents : Events.EventsHolder
    {
        /// <summary>
        /// Voice over events.
        /// </summary>
        public VOHolder VO { get; private set; } = new VOHolder();
        public class VOHolder
        {
            /// <summary>
            /// Fires when VO ended playing.
            /// Parameter: vo name.
            /// </summary>
            public Events.Event<string> OnVOEnded = new Events.Event<string>();
        }
    }
}
