namespace Base
{
    /// <summary>
    /// Scene lifecycle events reached through Events.Scene.
    /// </summary>
    public class SceneEvents : Events.EventsHolder
    {
        /// <summary>
        /// Fires when scene starts loading.
        /// </summary>
        public Events.Event OnLoadStart = new Events.Event();

        /// <summary>
        /// Fires when scene finishes loading.
        /// Parameter: scene name.
        /// </summary>
        public Events.Event<string> OnLoadFinish = new Events.Event<string>();

        /// <summary>
        /// Fires when scene has preloaded all resources.
        /// </summary>
        public Events.Event OnPreloadFinish = new Events.Event();

        /// <summary>
        /// Fires when scene load is virtually finished (loading screen is still visible).
        /// </summary>
        public Events.Event OnLoadPreFinish = new Events.Event();

        /// <summary>
        /// Fires when scene starts unloading.
        /// </summary>
        public Events.Event<string> OnUnloadStart = new Events.Event<string>();

        /// <summary>
        /// Fires when scene finishes unloading.
        /// Parameter: scene name. Is null when it was main scene.
        /// </summary>
        public Events.Event<string> OnUnloadFinish = new Events.Event<string>();

        /// <summary>
        /// Fires when scene is loading.
        /// Parameter: progress.
        /// </summary>
        public Events.Event<float> OnLoadProgress = new Events.Event<float>();

        /// <summary>
        /// Fires when scene is unloading.
        /// Parameter: progress.
        /// </summary>
        public Events.Event<float> OnUnloadProgress = new Events.Event<float>();


        /// <summary>
        /// Fires when scene should pre-pool all objects.
        /// </summary>
        public Events.Event OnPrePoolRequest = new Events.Event();

        /// <summary>
        /// Parameterless; raised with no arguments.
        /// </summary>
        public Events.Event OnResetDueToUserChangeRequest = new Events.Event();
    }
}
