/*
 * Checks scene loads started from the debug console and from the delayed loader by recording the
 * order in which five scene events fire. Loading Main rebuilds its objects, which resets cheats
 * and rebuilds the initial pools. Loading Empty leaves neither a console nor an emitter cache. A
 * delayed load waits in the Loading scene until it is given the next name. The handlers are
 * removed in finally so later tests do not add to this list.
 */
using System;
using System.Collections.Generic;
using FMODUnity;
using UnityEngine;
using Xunit;

namespace Base.Tests
{
    public class SceneLoadTests
    {
        [Fact]
        public void ConsoleLoadSceneRebuildsTheStartOrLoadsAnEmptySceneInEventOrder()
        {
            Game.Start();
            var order = new List<string>();
            Action start = () => order.Add("start"), preload = () => order.Add("preload"),
                preFinish = () => order.Add("prefinish"), prePool = () => order.Add("prepool");
            Action<string> finish = name => order.Add(name);
            var scene = Events.Scene;
            scene.OnLoadStart += start; scene.OnPreloadFinish += preload; scene.OnLoadPreFinish += preFinish;
            scene.OnPrePoolRequest += prePool; scene.OnLoadFinish += finish;
            try
            {
                var console = UnityEngine.Object.FindObjectOfType<DebugConsole>();
                Game.Key("f1");
                Game.Type("cheatset god 1");
                Assert.Equal(1, DebugConsole.GetCheat("god"));
                Game.Type("loadscene Main");
                Game.Frames(1);
                // A direct load raises no preload event. The old console was destroyed and a new
                // one made, with the god cheat back at 0.
                Assert.Equal(new[] { "start", "prefinish", "prepool", "Main" }, order);
                Assert.False(console);
                Assert.True(UnityEngine.Object.FindObjectOfType<DebugConsole>());
                Assert.Equal(0, DebugConsole.GetCheat("god"));
                Assert.True(ObjectCache.TryGetTypeCache(out IObjectCache<StudioEventEmitter> _));
                // The first pool under "Pools" again holds its two prebuilt instances.
                Assert.Equal(2, GameObject.Find("Pools").transform.GetChild(0).childCount);

                order.Clear();
                Game.Key("f1");
                Game.Type("loadscene Empty");
                Game.Frames(1);
                Assert.Equal(new[] { "start", "prefinish", "prepool", "Empty" }, order);
                Assert.Equal("Empty", SceneLoader.CurrentScene);
                Assert.Null(UnityEngine.Object.FindObjectOfType<DebugConsole>());
                Assert.False(ObjectCache.TryGetTypeCache(out IObjectCache<StudioEventEmitter> _));
                Assert.False(SceneLoader.IsLoadingScene);

                // A delayed load waits in the intermediate scene for the name of the next one.
                order.Clear();
                SceneLoader.StartSceneLoadingDelayed();
                // After two frames the loader sits in the Loading scene and still reports a load
                // in progress. Handing it Main finishes the load, this time with the preload event
                // included.
                Game.Frames(2);
                Assert.Equal(("Loading", true), (SceneLoader.CurrentScene, SceneLoader.IsLoadingScene));
                SceneLoader.SetSceneToLoadDelayed(GameStart.SceneName);
                Game.Frames(1);
                Assert.Equal(new[] { "start", "preload", "prefinish", "prepool", "Main" }, order);
                Assert.False(SceneLoader.IsLoadingScene || SceneLoader.UnloadingIntermediateScene);
                Assert.True(UnityEngine.Object.FindObjectOfType<DebugConsole>());
            }
            finally
            {
                scene.OnLoadStart -= start; scene.OnPreloadFinish -= preload; scene.OnLoadPreFinish -= preFinish;
                scene.OnPrePoolRequest -= prePool; scene.OnLoadFinish -= finish;
            }
        }
    }
}
