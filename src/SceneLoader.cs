using UnityEngine;
using UnityEngine.SceneManagement;

namespace Base
{
    /// <summary>
    /// Loads scenes through SceneManager and raises the Events.Scene events in order: OnLoadStart
    /// before the old scene goes, OnLoadPreFinish and OnPrePoolRequest once the new scene is in,
    /// OnLoadFinish last. A delayed load first goes to an empty intermediate scene and raises
    /// OnPreloadFinish there, then waits for the scene name.
    /// </summary>
    public static class SceneLoader
    {
        const string IntermediateScene = "Loading";

        static string _sceneToLoad;

        public static bool IsLoadingScene { get; private set; }

        /// <summary>
        /// True while the intermediate scene of a delayed load is being unloaded.
        /// </summary>
        public static bool UnloadingIntermediateScene { get; private set; }

        public static string CurrentScene => SceneManager.GetActiveScene().name;

        public static void LoadSceneSimple(string sceneName)
        {
            BeginLoading(sceneName);
        }

        public static void StartSceneLoadingDelayed()
        {
            BeginLoading(IntermediateScene);
        }

        public static void SetSceneToLoadDelayed(string sceneName)
        {
            UnloadingIntermediateScene = true;
            _sceneToLoad = sceneName;
            SceneManager.sceneLoaded += OnSceneLoaded;
            SceneManager.LoadScene(sceneName);
        }

        static void BeginLoading(string sceneName)
        {
            IsLoadingScene = true;
            _sceneToLoad = sceneName;
            Events.Scene.OnLoadStart.Invoke();
            SceneManager.sceneLoaded += OnSceneLoaded;
            SceneManager.LoadScene(sceneName);
        }

        static void OnSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            SceneManager.sceneLoaded -= OnSceneLoaded;
            if (scene.name == IntermediateScene && _sceneToLoad == IntermediateScene)
            {
                Events.Scene.OnPreloadFinish.Invoke();
                return;
            }

            UnloadingIntermediateScene = false;
            Events.Scene.OnLoadPreFinish.Invoke();
            Events.Scene.OnPrePoolRequest.Invoke();
            IsLoadingScene = false;
            Events.Scene.OnLoadFinish.Invoke(scene.name);
        }
    }
}
