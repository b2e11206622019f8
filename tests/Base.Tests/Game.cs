using System;
using System.IO;
using System.Reflection;
using Base;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Base.Tests
{
    /// <summary>Runs the start and the frame loop as the player does, with its own persistent data folder.</summary>
    public static class Game
    {
        /// <param name="dataDir">The persistent data folder: a new one, unless a restart passes the old one.</param>
        public static void Start(string dataDir = null)
        {
            string dir = dataDir ?? Path.Combine(Path.GetTempPath(), "base-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", dir);
            // A new run starts from fresh statics: the old scene's pools go as on a scene load, and
            // the object cache is made anew by its [RuntimeInitializeOnLoadMethod].
            Events.Scene.OnLoadStart.Invoke();
            typeof(Singleton<ObjectCache>).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Host.Start(GameStart.SceneName, typeof(GameStart).Assembly);
            Host.Frame();
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Host.Frame();
        }

        /// <summary>Presses a key and runs the frame it goes down and the frame it comes up.</summary>
        public static void Key(string name)
        {
            Host.Press(name);
            Frames(2);
        }

        public static void Type(string text)
        {
            Host.Type(text);
            Frames(1);
        }
    }
}
