// Stand-in for UnityEngine.SceneManagement (Unity is not available here): scenes by name; a load destroys the old scene's objects.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal int handle;

        public string name { get; internal set; }
        public bool isLoaded => handle != 0;
        public bool IsValid() => handle != 0;

        public GameObject[] GetRootGameObjects()
        {
            int h = handle;
            return Host.AllGameObjects().Where(g => g.transform.parent == null && g.sceneRef.handle == h).ToArray();
        }

        public void GetRootGameObjects(List<GameObject> rootGameObjects)
        {
            rootGameObjects.Clear();
            rootGameObjects.AddRange(GetRootGameObjects());
        }

        public static bool operator ==(Scene a, Scene b) => a.handle == b.handle;
        public static bool operator !=(Scene a, Scene b) => a.handle != b.handle;
        public override bool Equals(object other) => other is Scene s && s.handle == handle;
        public override int GetHashCode() => handle;
    }

    public static class SceneManager
    {
        static int nextHandle;
        static Scene active;
        static string pending;
        internal static Scene dontDestroyScene;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        /// <summary>
        /// Before the first load this gives an invalid scene. In Unity a scene is always active
        /// during play.
        /// </summary>
        public static Scene GetActiveScene() => active;

        /// <summary>Loads the scene at the start of the next frame, as Unity does.</summary>
        public static void LoadScene(string sceneName) => pending = sceneName;

        internal static void Reset()
        {
            sceneLoaded = null;
            pending = null;
            active = default;
            dontDestroyScene = new Scene { handle = ++nextHandle, name = "DontDestroyOnLoad" };
        }

        internal static void ProcessPending()
        {
            if (pending == null) return;
            string name = pending;
            pending = null;
            LoadNow(name);
        }

        /// <summary>
        /// Here any name loads an empty scene. Unity refuses a scene that is not in the build
        /// settings and logs an error.
        /// </summary>
        internal static void LoadNow(string sceneName)
        {
            foreach (var go in Host.AllGameObjects())
                if (go.transform.parent == null && go.sceneRef != dontDestroyScene) Host.DestroyNow(go);
            active = new Scene { handle = ++nextHandle, name = sceneName };
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
