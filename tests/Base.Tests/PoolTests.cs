/*
 * Exercises the object pool end to end through the Game and Host helpers. It covers pools built
 * from config on scene load or on first request, and pools created in code from component lists or
 * a template. It checks how wrappers are handed out and returned, the font resets triggered by
 * language changes, and the generic collection pools. It also tests a TGA loader and the
 * hierarchy, distance, colour and matcher helpers. Each test calls Game.Start first, and idle
 * instances sit under the named children of the "Pools" object, so a child count there stands for
 * how many objects rest in a pool.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Base.Tests
{
    public class PoolTests
    {
        /// <summary>
        /// Returns the child of the "Pools" object with the given name, or null when no such pool
        /// has been built, which lets the tests tell a built pool from an unbuilt one.
        /// </summary>
        static Transform PoolParent(string name)
        {
            foreach (Transform pool in GameObject.Find("Pools").transform)
                if (pool.gameObject.name == name) return pool;
            return null;
        }

        [Fact]
        public void ConfigPoolsBuildOnSceneLoadAndEffectsReturnThemselves()
        {
            Game.Start();
            Game.Key("f1");
            Game.Type("loadscene Main");
            Game.Frames(1);
            // The config builds two Effect instances up front but leaves Marker unbuilt until it
            // is asked for.
            Assert.Equal(2, PoolParent("Effect").childCount);
            Assert.Null(PoolParent("Marker"));

            // Taking an effect activates it and moves it from under its pool parent to the scene
            // root, dropping the pool's child count from 2 to 1. Its PoolableEffect component
            // points back at the same wrapper.
            PoolableObject effect = ObjectPool.GetFromPool("Effect");
            Assert.True(effect.Parent.activeInHierarchy);
            Assert.Null(effect.Parent.transform.parent);
            Assert.Same(effect, effect.GetComponent<PoolableEffect>().Poolable);
            Assert.Equal(1, PoolParent("Effect").childCount);
            // The effect returns itself between frame 25 and frame 35. After that it is no longer
            // taken, is inactive and is back under the pool parent, restoring the count to 2.
            Game.Frames(25);
            Assert.True(effect.Taken);
            Game.Frames(10);
            Assert.False(effect.Taken);
            Assert.False(effect.Parent.activeSelf);
            Assert.Equal(2, PoolParent("Effect").childCount);

            // Not built at start: made from the config on the first request.
            PoolableObject marker = ObjectPool.GetFromPool("Marker");
            Assert.Equal("Marker", marker.GetComponentInChildren<TMP_Text>().text);
            Game.Frames(1);
            Assert.Contains("Marker", Host.ScreenText());
            // An unknown pool name yields null rather than an exception.
            Assert.Null(ObjectPool.GetFromPool("Nothing"));

            // A scene load clears the pools, handed-out objects included, and rebuilds the initial ones.
            Game.Key("f1");
            Game.Type("loadscene Main");
            Game.Frames(1);
            // A destroyed Unity object compares false, so this shows the scene load destroyed the
            // marker that was handed out.
            Assert.False(marker.Parent);
            Assert.Null(PoolParent("Marker"));
            Assert.Equal(2, PoolParent("Effect").childCount);
        }

        [Fact]
        public void PoolsCreatedInCodeHandOutAndTakeBack()
        {
            Game.Start();
            // Creates "Plain" with two instances built from the listed component types. The later
            // call with a template reuses the existing name and, as the count of 2 shows, neither
            // rebuilds nor grows the pool.
            ObjectPool.CreatePool("Plain", new[] { typeof(PoolableGameObject), typeof(BoxCollider) }, 2);
            var template = new GameObject("Template");
            new GameObject("Child", typeof(SphereCollider)).transform.SetParent(template.transform);
            ObjectPool.CreatePool("Templated", template, 1, p => p.Parent.AddComponent<PoolableGameObject>());
            ObjectPool.CreatePool("Plain", template);
            Assert.Equal(2, PoolParent("Plain").childCount);

            // Three requests go to a pool of two: a and b are prebuilt, so c must be newly made. A
            // lookup by the base Collider type then finds the BoxCollider.
            PoolableObject a = ObjectPool.GetFromPool("Plain"), b = ObjectPool.GetFromPool("Plain"), c = ObjectPool.GetFromPool("Plain");
            Assert.NotSame(a.Parent, c.Parent);
            Assert.Same(a.Parent.GetComponent<BoxCollider>(), a.GetComponent<Collider>());
            // A miss is not kept, and a type of a two-part namespace is found by its name.
            Assert.Null(a.GetComponent<Image>());
            Assert.Same(a.Parent.AddComponent<Image>(), a.GetComponent<Image>());
            // An object can be returned either through a poolable component or by pool name and
            // root object, and both ways deactivate the root.
            ObjectPool.ReturnToPool(a.GetComponent<PoolableGameObject>());
            ObjectPool.ReturnToPool("Plain", b.Parent);
            Assert.False(a.Parent.activeSelf);
            Assert.False(b.Parent.activeSelf);
            // With a returned before b, the next request hands out b, the one returned last.
            Assert.Same(b, ObjectPool.GetFromPool("Plain"));
            // ReturnAllToPool also takes back c, which was never returned on its own, so all three
            // sit under the pool parent.
            ObjectPool.ReturnAllToPool("Plain");
            Assert.Equal(3, PoolParent("Plain").childCount);

            PoolableObject t = ObjectPool.GetFromPool("Templated");
            // Added after the wrapper was made: found by a live lookup, which hands it the wrapper.
            Assert.Same(t, t.GetComponent<PoolableGameObject>().Poolable);
            // A root lookup gets no child's component, before or after a children lookup, until one is handed in.
            var sphere = t.Parent.GetComponentInChildren<SphereCollider>();
            Assert.Null(t.GetComponent<SphereCollider>());
            Assert.Same(sphere, t.GetComponentInChildren<SphereCollider>());
            Assert.Null(t.GetComponent<SphereCollider>());
            t.AddComponent(sphere);
            Assert.Same(sphere, t.GetComponent<SphereCollider>());
            // Returning the same wrapper twice leaves a single child, so the second return adds no
            // duplicate.
            ObjectPool.ReturnToPool(t);
            ObjectPool.ReturnToPool(t);
            Assert.Equal(1, PoolParent("Templated").childCount);

            // Destroying the pool also destroys the objects handed out from it, once a frame has
            // passed. A second destroy of the same name throws because the name is gone.
            ObjectPool.DestroyPool("Plain");
            Game.Frames(1);
            Assert.False(c.Parent);
            Assert.Throws<KeyNotFoundException>(() => ObjectPool.DestroyPool("Plain"));
        }

        [Fact]
        public void TakenPoolablesKeepTheirTextsFontsInStepWithTheLanguage()
        {
            Game.Start();
            PoolableObject marker = ObjectPool.GetFromPool("Marker");
            TMP_Text text = marker.GetComponentInChildren<TMP_Text>();
            TMP_FontAsset original = text.font, other = ScriptableObject.CreateInstance<TMP_FontAsset>();
            // While the marker is taken, a language change replaces a font set by hand. Once the
            // marker is returned, the same change leaves the font alone, so only taken poolables
            // follow the language.
            text.font = other;
            Events.Generic.OnLanguageChanged.Invoke();
            Assert.NotSame(other, text.font);

            ObjectPool.ReturnToPool(marker);
            text.font = other;
            Events.Generic.OnLanguageChanged.Invoke();
            Assert.Same(other, text.font);
        }

        [Fact]
        public void GenericPoolsHandBackReturnedObjectsEmpty()
        {
            Game.Start();
            // Returned collections are cleared and kept, so the next request of the same type gets
            // the very same instance back, empty.
            var list = ObjectPool.GetFromGenericPool<List<int>>();
            list.Add(1);
            ObjectPool.ReturnToGenericPool(list);
            Assert.Same(list, ObjectPool.GetFromGenericPool<List<int>>());
            Assert.Empty(list);

            // The out overload hands the pooled dictionary back through its parameter as well as
            // returning it. The set and stack show that collections never taken from a pool can be
            // returned too.
            ObjectPool.GetFromGenericPool(out Dictionary<string, int> dict)["a"] = 1;
            ObjectPool.ReturnToGenericPool(dict);
            var set = new HashSet<int> { 1 };
            ObjectPool.ReturnToGenericPool(set);
            var stack = new Stack<int>(new[] { 1 });
            ObjectPool.ReturnToGenericPool(stack);
            Assert.Empty(ObjectPool.GetFromGenericPool<Dictionary<string, int>>());
            Assert.Same(set, ObjectPool.GetFromGenericPool<HashSet<int>>());
            Assert.Empty(set);
            Assert.Same(stack, ObjectPool.GetFromGenericPool<Stack<int>>());
            Assert.Empty(stack);
        }

        [Theory]
        [InlineData(24)]
        [InlineData(32)]
        public void TGALoaderReadsUncompressedFilesBottomRowFirst(int bits)
        {
            // Builds a file of an 18-byte header followed by two pixels, each keeping bits / 8
            // bytes of its BGRA quadruple. In the 24-bit case the alpha byte is dropped, so the
            // first pixel reads as opaque red instead of red with alpha 128/255.
            var bytes = new List<byte> { 0, 0, 2, 0, 0, 0, 0, 0, 0, 0, 0, 0, 2, 0, 1, 0, (byte)bits, 0 };
            foreach (var bgra in new[] { new byte[] { 0, 0, 255, 128 }, new byte[] { 0, 255, 0, 255 } })
                bytes.AddRange(bgra.Take(bits / 8));
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, bytes.ToArray());
            Texture2D tex = TGALoader.LoadTGA(file);
            Assert.Equal(new Color(1f, 0f, 0f, bits == 32 ? 128 / 255f : 1f), tex.GetPixel(0, 0));
            Assert.Equal(new Color(0f, 1f, 0f, 1f), tex.GetPixel(1, 0));
        }

        /// <summary>
        /// Declares no members of its own and is used only through static calls inherited from its
        /// generic base.
        /// </summary>
        class NameMatcher : ObjectsMatcher<string, GameObject, NameMatcher> { }

        [Fact]
        public void HelpersOrderCompareAndMatchObjects()
        {
            Game.Start();
            var root = new GameObject("Root").transform;
            // Makes a named object carrying PoolableGameObject under the given parent and returns
            // that component.
            PoolableGameObject Add(string name, Transform parent)
            {
                var go = new GameObject(name, typeof(PoolableGameObject));
                go.transform.SetParent(parent);
                return go.GetComponent<PoolableGameObject>();
            }
            var a = Add("A", root);
            var c = Add("C", root);
            var d = Add("D", root);
            var b1 = Add("B1", a.transform);
            var b2 = Add("B2", a.transform);
            var c1 = Add("C1", c.transform);
            // The comparer orders depth first by place under root, whatever the input order: A's
            // children B1 and B2, then C's child C1, then D.
            var sorted = new List<PoolableGameObject> { d, c1, b2, b1 };
            sorted.Sort(new HierarchyComparer<PoolableGameObject>(root));
            Assert.Equal(new[] { b1, b2, c1, d }, sorted);

            // Only c is moved, to x = 5, so a stays at the origin and is the closer one. A null
            // rival counts as farther.
            c.transform.position = new Vector3(5f, 0f, 0f);
            Assert.True(a.IsCloserTo(Vector3.zero, c));
            Assert.False(c.IsCloserTo(Vector3.zero, a));
            Assert.True(c.IsCloserTo(Vector3.zero, null));
            // Here Darken(0.5) halves the red, green and blue channels and leaves alpha at 1.
            Assert.Equal(new Color(0.25f, 0.5f, 0.75f, 1f), new Color(0.5f, 1f, 1.5f, 1f).Darken(0.5f));
            // The lookup finds the component on the object itself first. For a plain child with
            // none of its own, it falls back to the parent a.
            Assert.Same(b1, b1.gameObject.AddComponent<BoxCollider>().GetComponentInSelfOrParent<PoolableGameObject>());
            var plain = new GameObject("Plain", typeof(BoxCollider));
            plain.transform.SetParent(a.transform);
            Assert.Same(a, plain.GetComponent<BoxCollider>().GetComponentInSelfOrParent<PoolableGameObject>());

            // A second pair under the same key replaces the first, so the match is c. After
            // RemovePair the key finds nothing.
            NameMatcher.AddPair("a", a.gameObject);
            NameMatcher.AddPair("a", c.gameObject);
            Assert.True(NameMatcher.GetMatch("a", out GameObject match));
            Assert.Same(c.gameObject, match);
            NameMatcher.RemovePair("a");
            Assert.False(NameMatcher.GetMatch("a", out match));
        }
    }
}
