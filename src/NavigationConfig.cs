/*
 * Keeps one INavigation per scene, built for the active scene on construction and for each scene
 * on load. A scene uses SceneNavigation from the first root object holding a NavSetup with node
 * data, else NavigationNative. Current returns the most recently handled one.
 */
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace Base
{
	public class NavigationConfig : Singleton<NavigationConfig>
	{
		public static INavigation Current => Instance.navigation;
		
		INavigation				navigation;
		 Dictionary<Scene,INavigation>		navCache;

		public NavigationConfig()
		{
			SceneManager.sceneLoaded += HandleSceneLoaded;
			navCache = new Dictionary<Scene,INavigation>();
			LoadSceneNav(SceneManager.GetActiveScene());
		}


		~NavigationConfig()
		{
			SceneManager.sceneLoaded -= HandleSceneLoaded;
		}

		void HandleSceneLoaded(Scene scene, LoadSceneMode mode)
		{
			LoadSceneNav(scene);
		}

		void LoadSceneNav(Scene scene)
		{
			// A miss sets navigation to null, which the fallback below relies on; a hit makes the
			// cached one current.
			if (navCache.TryGetValue(scene, out navigation))
			{
				return;
			}

			var rootObjects = ObjectPool.GetFromGenericPool<List<UnityEngine.GameObject>>();
			scene.GetRootGameObjects(rootObjects);
			foreach (var root in rootObjects)
			{
				var setup = root.GetComponentInChildren<NavSetup>();
				if (setup && setup.NodeData != null)
				{
					setup.NodeData.Init();
					navigation = new SceneNavigation(setup.NavMesh, setup.NodeData);
					break;
				}
			}
			ObjectPool.ReturnToGenericPool(rootObjects);
			
			if (navigation == null)
			{
				navigation = new NavigationNative();
			}
			navCache[scene] = navigation;
		}
	}
}
