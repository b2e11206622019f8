using System.Collections.Generic;
using System.Linq;
using FMODUnity;
using UnityEngine;
using Xunit;

namespace Base.Tests
{
    public class CacheTests
    {
        static string[] Names<T>(List<T> items) where T : Object => items.Select(i => i.name).ToArray();

        [Fact]
        public void SceneCacheAnswersQueriesAndReloadsAfterSceneLoad()
        {
            Game.Start();
            Assert.True(ObjectCache.QueryName("Emitter1", out StudioEventEmitter found));
            Assert.Equal(new Vector3(10f, 0f, 0f), found.transform.position);
            Assert.False(ObjectCache.QueryName("Emitter9", out found));
            Assert.True(ObjectCache.QueryClosest(new Vector3(1f, 0f, 18f), out found));
            Assert.Equal("Emitter2", found.name);
            var results = new List<StudioEventEmitter>();
            Assert.True(ObjectCache.QueryRadius(new Vector3(9f, 0f, 0f), 10f, results));
            Assert.Equal(new[] { "Emitter0", "Emitter1" }, Names(results).OrderBy(n => n).ToArray());
            results.Clear();
            Assert.True(ObjectCache.QueryBounds(new Bounds(new Vector3(0f, 0f, 10f), new Vector3(2f, 2f, 22f)), results));
            Assert.Equal(new[] { "Emitter0", "Emitter2" }, Names(results).OrderBy(n => n).ToArray());
            Assert.True(ObjectCache.TryGetTypeCache(out IObjectCache<StudioEventEmitter> cache));
            Assert.False(ObjectCache.TryGetTypeCache(out IObjectCache<Collider> _));

            // After a scene load the cache holds the new scene's objects.
            Game.Key("f1");
            Game.Type("loadscene Main");
            Game.Frames(1);
            Assert.True(ObjectCache.QueryName("Emitter1", out StudioEventEmitter reloaded));
            Assert.True(reloaded);
            Assert.NotSame(found, reloaded);

            // A start whose hook finds the cache already loaded (kept here from the run before, as when the
            // scene's code used it first) loads the config again without a duplicate.
            Host.Start(GameStart.SceneName, typeof(GameStart).Assembly);
            Assert.True(ObjectCache.QueryName("Emitter1", out StudioEventEmitter restarted));
            Assert.NotSame(reloaded, restarted);
        }

        [Fact]
        public void StaticCacheKNearestReturnsOnlyThisQuerysResultsNearestFirst()
        {
            Game.Start();
            var results = new List<StudioEventEmitter>();
            Assert.True(ObjectCache.QueryKNearest(new Vector3(9f, 0f, 0f), 2, results));
            Assert.Equal(new[] { "Emitter1", "Emitter0" }, Names(results));
            results.Clear();
            ObjectCache.QueryKNearest(new Vector3(0f, 0f, 30f), 5, results);
            Assert.Equal(new[] { "Emitter2", "Emitter0", "Emitter1", "AmbienceEmitter" }, Names(results));
        }

        [Fact]
        public void KDTreeCacheRegisteredInCodeAnswersQueriesAndFollowsMovesEachFrame()
        {
            Game.Start();
            var points = Enumerable.Range(0, 4).Select(i => new GameObject("P" + i, typeof(BoxCollider)).GetComponent<BoxCollider>()).ToList();
            for (int i = 0; i < points.Count; i++) points[i].transform.position = new Vector3(i * 10f, 0f, 0f);
            var cache = new KDTreeCache<BoxCollider>(points, updateable: true);
            ObjectCache.Register<BoxCollider>(cache);

            Assert.True(ObjectCache.QueryName("P2", out BoxCollider found));
            Assert.True(ObjectCache.QueryClosest(new Vector3(12f, 0f, 0f), out found));
            Assert.Equal("P1", found.name);
            var results = new List<BoxCollider>();
            ObjectCache.QueryKNearest(new Vector3(26f, 0f, 0f), 3, results);
            Assert.Equal(new[] { "P3", "P2", "P1" }, Names(results));
            results.Clear();
            ObjectCache.QueryRadius(new Vector3(15f, 0f, 0f), 6f, results);
            Assert.Equal(new[] { "P1", "P2" }, Names(results));
            results.Clear();
            ObjectCache.QueryBounds(new Bounds(new Vector3(0f, 0f, 0f), new Vector3(20f, 1f, 1f)), results);
            Assert.Equal(new[] { "P0", "P1" }, Names(results));

            // A game object without the component is not loaded, so the tree builds and each frame refreshes it.
            cache.LoadSingle(new GameObject("Empty"));
            cache.Rebuild();
            points[3].transform.position = new Vector3(-5f, 0f, 0f);
            Game.Frames(1);
            Assert.True(ObjectCache.QueryClosest(new Vector3(-4f, 0f, 0f), out found));
            Assert.Equal("P3", found.name);
        }

        [Fact]
        public void SceneCollectionsGatherTheirChildrenAndFindThemByName()
        {
            Game.Start();
            var emitters = MonoSingleton<SceneObjectsCollection<StudioEventEmitter>>.Instance;
            Assert.Equal(4, emitters.Objects.Count);
            Assert.Equal(new Vector3(0f, 0f, 20f), emitters.FindObject("Emitter2").transform.position);
            Assert.Null(emitters.FindObject("Emitter9"));

            // A second collection of the same type finds in its own list, longer than the instance's.
            var more = new GameObject("MoreEmitters");
            for (int i = 0; i < 4; i++) new GameObject("More" + i, typeof(StudioEventEmitter)).transform.SetParent(more.transform);
            var second = more.AddComponent<FMODEmitterCollection>();
            Assert.NotNull(second.FindObject("More3"));
            Object.Destroy(second);
            Game.Frames(1);
            Assert.Empty(second.Objects);

            var paths = new GameObject("Paths");
            var road = new GameObject("Road");
            road.transform.SetParent(paths.transform);
            new GameObject("Spline", typeof(BezierSpline4Point)).transform.SetParent(road.transform);
            var splines = paths.AddComponent<SceneSplinesCollection>();
            Assert.NotNull(splines.FindObject("Spline"));
            Assert.NotNull(splines.FindObject("Paths/Road/Spline", true));
            Assert.Null(splines.FindObject("Road/Spline", true));
        }
    }
}
