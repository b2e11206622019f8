/*
 * Integration tests that start the game scene with Game.Start and check game options, save files,
 * game-state save and load, the post-processing toggle and pool counts. File work runs on a
 * serializer thread, so tests queue it and then poll with Until, which advances frames until a
 * condition holds. Options tests reset defaults in finally blocks, so an assertion failure does
 * not leave changed settings for the tests that follow. Two tests clear a singleton's private
 * static _instance by reflection, so the object is rebuilt the way it would be on a fresh run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using FMODUnity;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using Xunit;

namespace Base.Tests
{
    public class OptionsSaveTests
    {
        /// <summary>Runs frames until the file work is done (it runs on its own thread).</summary>
        static void Until(Func<bool> done)
        {
            // Gives up after 2000 tries of a 1 ms sleep plus one frame, so a wait lasts at least
            // about two seconds before the final assert reports it as a failure.
            for (int i = 0; i < 2000 && !done(); i++)
            {
                Thread.Sleep(1);
                Game.Frames(1);
            }
            Assert.True(done());
        }

        static float Global(string name)
        {
            // The FMOD result code is ignored; only the out value is returned.
            RuntimeManager.StudioSystem.getParameterByName(name, out float value);
            return value;
        }

        [Fact]
        public void OptionsValidateApplyAndRaiseTheirKey()
        {
            // The handler is removed in finally, so later tests do not add keys to this list.
            Game.Start();
            var changed = new List<string>();
            Action<string> onChanged = changed.Add;
            Events.Generic.OnOptionsChanged += onChanged;
            try
            {
                // GameData is created first because the Language option is read back through
                // GameData.CurrentLanguage further down.
                Singleton<GameData>.Create();
                GameOptions.Instance.ResetDefaults();
                Assert.Equal(1f, Global("VolumeCinematics"));
                Assert.Equal(new[] { 1, 2, 2, 2 }, new[] { QualitySettings.vSyncCount, GameOptions.GetIntOption("Particles"),
                    GameOptions.GetIntOption("ShadowQuality"), GameOptions.GetIntOption("RenderingMode") });
                Assert.True(GameOptions.GetBoolOption("Tutorials"));
                Assert.Equal("1920 x 1080, 60", GameOptions.GetStringOption("Resolution"));
                // ResetDefaults raises OnOptionsChanged too; the list is cleared so the next check
                // sees only the keys raised by the setters below.
                Assert.Contains("Particles", changed);
                changed.Clear();

                GameOptions.SetFloatOption("VolumeSfx", 2f);
                GameOptions.SetFloatOption("VolumeDx", 0.25f);
                GameOptions.SetBoolOption("VSync", false);
                GameOptions.SetIntOption("TextureQuality", 0);
                GameOptions.SetIntOption("Particles", 9);
                GameOptions.SetIntOption("RenderingMode", 0);
                GameOptions.SetStringOption("Resolution", "1280 x 720, 60");
                GameOptions.SetStringOption("Language", "pl-PL");
                GameOptions.SetFloatOption("Gamma", 1f);
                GameOptions.SetFloatOption("Brightness", 0.25f);
                GameOptions.SetIntOption("Antialiasing", 5);
                // One event per setter call, in call order, even where the value is not taken as
                // given: VolumeSfx 2 reads back as 1 and Particles 9 reads back as 2.
                Assert.Equal(new[] { "VolumeSfx", "VolumeDx", "VSync", "TextureQuality", "Particles", "RenderingMode", "Resolution", "Language", "Gamma", "Brightness", "Antialiasing" }, changed);
                Assert.Equal((1f, 0.25f), (Global("VolumeSfx"), Global("VolumeDx")));
                // TextureQuality 0 shows up as masterTextureLimit 2.
                Assert.Equal((0, 2, 2), (QualitySettings.vSyncCount, QualitySettings.masterTextureLimit, GameOptions.GetIntOption("Particles")));
                // RenderingMode 0 gives windowed mode, and the 1280 x 720 resolution is applied.
                Assert.Equal((FullScreenMode.Windowed, 1280, 720), (Screen.fullScreenMode, Screen.width, Screen.height));
                Assert.Equal("pl-PL", GameData.CurrentLanguage);
                var cameraData = Camera.main.GetComponent<HDAdditionalCameraData>();
                Assert.Equal((HDAdditionalCameraData.AntialiasingMode.SubpixelMorphologicalAntiAliasing, HDAdditionalCameraData.SMAAQualityLevel.Low),
                    (cameraData.antialiasing, cameraData.SMAAQuality));
                GameOptions.SetStringOption("Resolution", "800 x 600, 60");
                // 800 x 600 is not one of the offered resolutions, and the width becomes 1920
                // rather than staying at the 1280 set above.
                Assert.Equal(1920, Screen.width);

                // GammaBrightness takes both into its volume, each through its curve at 1 - value.
                var profile = UnityEngine.Object.FindObjectOfType<GammaBrightness>().globalVolume.profile;
                Assert.True(profile.TryGet(out Tonemapping tonemapping));
                Assert.True(profile.TryGet(out Exposure exposure));
                // Gamma 1 and Brightness 0.25 give curve inputs of 0 and 0.75, and both come out
                // as 0.5, checked to three decimals.
                Assert.Equal(0.5f, tonemapping.gamma.value, 3);
                Assert.Equal(0.5f, exposure.fixedExposure.value, 3);

                // Labels: int options name their values, string options localise theirs.
                Assert.Equal("OPTIONS_SMAA_Low", GameOptions.FindInstance<IntOptionInstance>("Antialiasing").GetNameOf(5));
                Assert.Equal("RenderingMode_1", GameOptions.FindInstance<IntOptionInstance>("RenderingMode").GetNameOf(1));
                Assert.Equal("OPTIONS_Ultra", GameOptions.FindInstance<IntOptionInstance>("ShadowQuality").GetNameOf(3));
                var language = GameOptions.FindInstance<StringOptionInstance>("Language");
                // Switched back to English first, so the Polish entry's label is checked while the
                // interface is in English.
                GameOptions.SetStringOption("Language", "en-US");
                Assert.Equal(("Polski", "pl-PL"), (language.GetLocalisedOption(1), language.AvailableValues[1]));
                // Resolution labels are their value strings; index 1 is 1600 x 900, 60.
                Assert.Equal("1600 x 900, 60", GameOptions.FindInstance<StringOptionInstance>("Resolution").GetLocalisedOption(1));
            }
            finally
            {
                Events.Generic.OnOptionsChanged -= onChanged;
                // Restores the defaults and the English language even if an assertion above
                // failed.
                GameOptions.Instance.ResetDefaults();
                GameOptions.SetStringOption("Language", "en-US");
            }
        }

        [Fact]
        public void OptionsMadeFirstByTheCameraStartWithoutRecursion()
        {
            // With the instance cleared, the camera is the first to ask for GameOptions during
            // start-up; the test passes if that does not recurse and the camera gets temporal
            // antialiasing.
            typeof(Singleton<GameOptions>).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Game.Start();
            Game.Frames(1);
            Assert.True(GameOptions.Exists);
            Assert.Equal(HDAdditionalCameraData.AntialiasingMode.TemporalAntialiasing, Camera.main.GetComponent<HDAdditionalCameraData>().antialiasing);
        }

        [Fact]
        public void OptionsSaveAsKeyValueLinesAndLoadBack()
        {
            Game.Start();
            try
            {
                GameOptions.Instance.ResetDefaults();
                GameOptions.SetFloatOption("VolumeMaster", 0.05f);
                GameOptions.SetIntOption("ShadowQuality", 3);
                GameOptions.SetBoolOption("Tutorials", false);
                // The save is queued on the serializer thread; the file is read only after
                // SerializerBusy goes false.
                GameOptions.Instance.SaveOptions();
                string file = Path.Combine(Application.persistentDataPath, "Options.bl");
                Until(() => !GameSave.SerializerBusy);
                string[] lines = File.ReadAllLines(file);
                // One "Key = value" line per option: floats are written with three decimals, bools
                // as 0 or 1, and options left at their default, such as Particles, are written as
                // well.
                Assert.Contains("VolumeMaster = 0.050", lines);
                Assert.Contains("ShadowQuality = 3", lines);
                Assert.Contains("Tutorials = 0", lines);
                Assert.Contains("Particles = 2", lines);

                // Defaults are reset before loading, so the values checked next can only come from
                // the file.
                GameOptions.Instance.ResetDefaults();
                GameOptions.Instance.LoadOptions();
                // Loading is asynchronous as well, so the test waits for a loaded value to appear.
                Until(() => GameOptions.GetIntOption("ShadowQuality") == 3);
                Assert.Equal((0.05f, 3, false), (GameOptions.GetFloatOption("VolumeMaster"), GameOptions.GetIntOption("ShadowQuality"), GameOptions.GetBoolOption("Tutorials")));
                Assert.Equal("3", GameOptions.GetRawOptionData("ShadowQuality"));
            }
            finally
            {
                GameOptions.Instance.ResetDefaults();
            }
        }

        [Fact]
        public void SaveFilesWriteReadListAndDeleteOneOperationAtATime()
        {
            Game.Start();
            string path = Path.Combine(Application.persistentDataPath, "state1.bl");
            bool saved = false;
            string read = null, missing = "not called";
            // Saves, loads and TryLoad run one at a time, in the order they are queued.
            GameSave.Save("state1", "first", () => saved = true);
            GameSave.Save("state1", "second");
            // Queued behind both saves, so it reads the second.
            GameSave.Load("state1", data => read = data);
            // "other" has no file, so its failure callback runs; it is queued last, so waiting on
            // it waits for all four operations.
            GameSave.TryLoad("other", data => missing = data, () => missing = null);
            Assert.True(GameSave.SerializerBusy);
            Until(() => missing == null);
            Assert.True(saved);
            Assert.Equal("second", read);
            Assert.Null(missing);
            // The second save replaced the whole file.
            Assert.Equal("second", File.ReadAllText(path));

            GameSave.Save("options", "x");
            Until(() => !GameSave.SerializerBusy);
            // The save named "options" is not in the list; only state1.bl is.
            Assert.Equal(new[] { path }, GameSave.GetSaveFiles());
            GameSave.SaveFileInfo info = default;
            GameSave.GetSaveInfo("state1", i => info = i);
            // The callback has already run by this line; the name includes the .bl extension.
            Assert.Equal(("state1.bl", true), (info.name, info.exists));

            GameSave.Delete("state1");
            // Delete is queued too, so the test waits until the file is gone.
            Until(() => !File.Exists(path));
            Assert.False(File.Exists(path));
            GameSave.GetSaveInfo("state1", i => info = i);
            Assert.False(info.exists);
            Assert.Empty(GameSave.GetSaveFiles());
        }

        [Fact]
        public void ForceFinishStopsTheWorkAndTheLoadFails()
        {
            Game.Start();
            string path = Path.Combine(Application.persistentDataPath, "big.bl");
            // A 16 MiB file of zero bytes (16 << 20 = 16,777,216), large enough that reading it is
            // still going on when ForceFinish is called.
            File.WriteAllBytes(path, new byte[16 << 20]);
            string read = "not called";
            bool failed = false;
            GameSave.TryLoad("big", data => read = data, () => failed = true);
            GameSave.Instance.ForceFinish();
            Game.Frames(1);
            // After one frame the failure callback has run, the success callback has not, and the
            // serializer is idle.
            Assert.Equal(("not called", true), (read, failed));
            Assert.False(GameSave.SerializerBusy);

            // A save stopped while it writes leaves the old file whole.
            GameSave.Save("big", new string('x', 16 << 20));
            GameSave.Instance.ForceFinish();
            Game.Frames(1);
            byte[] bytes = File.ReadAllBytes(path);
            Assert.Equal(16 << 20, bytes.Length);
            // The file is either the old zeros or the full new 'x' data, never a mix of the two.
            Assert.True(Array.TrueForAll(bytes, b => b == 0) || Array.TrueForAll(bytes, b => b == 'x'));
            // Only one file matches big*, so an interrupted write leaves no second file behind.
            Assert.Single(Directory.GetFiles(Application.persistentDataPath, "big*"));
        }

        [Fact]
        public void GameStateSaveThenLoadPutsTheCameraBack()
        {
            Game.Start();
            int saves = 0, loads = 0;
            Action onSave = () => saves++, onLoad = () => loads++;
            Events.Generic.SaveState.OnSave += onSave;
            Events.Generic.SaveState.OnLoad += onLoad;
            try
            {
                // A few frames are run before RTSCamera is used.
                Game.Frames(2);
                RTSCamera.TeleportTo(new Vector3(450f, 0f, 520f), 90f, 0.8f);
                // 120 frames let the camera settle at the target before its values are read as the
                // expected ones.
                Game.Frames(120);
                RTSCamera.GetCameraDataForSerialization(out var position, out var yaw, out var zoom);
                GameSave.SaveGameState("state1");
                // A coroutine runs at once up to its first yield, so a quick write may be done here.
                Assert.True(GameSave.SavePending || saves == 1);
                Until(() => saves == 1);
                Assert.False(GameSave.SavePending);
                // The raw save data matches the file byte for byte: JSON naming the scene "Main"
                // and the camera container type, with an empty header.
                string raw = GameSave.GetSaveRawData();
                Assert.Equal(raw, File.ReadAllText(Path.Combine(Application.persistentDataPath, "state1.bl")));
                Assert.Contains("\"sceneToLoad\":\"Main\"", raw);
                Assert.Contains("Base.CameraSaveContainer,Base", raw);
                Assert.Equal("", GameSave.GetSaveHeader(raw));

                // The camera is moved away first, so only the load can bring it back.
                RTSCamera.TeleportTo(new Vector3(600f, 0f, 400f), 200f, 0.2f);
                Game.Frames(60);
                var camera = RTSCamera.Instance;
                GameSave.LoadGameState("state1");
                Assert.True(GameSave.LoadPending);
                Until(() => loads == 1);
                // The camera object from before the load now compares as false, because loading
                // rebuilt the scene.
                Assert.False(GameSave.LoadPending || camera);
                Game.Frames(120);
                RTSCamera.GetCameraDataForSerialization(out var loadedPosition, out var loadedYaw, out var loadedZoom);
                Assert.Equal(position, loadedPosition);
                // Position must match exactly; yaw and zoom are compared to two decimals.
                Assert.Equal(yaw, loadedYaw, 2);
                Assert.Equal(zoom, loadedZoom, 2);
                // Loading did not raise OnSave.
                Assert.Equal(1, saves);
            }
            finally
            {
                Events.Generic.SaveState.OnSave -= onSave;
                Events.Generic.SaveState.OnLoad -= onLoad;
            }
        }

        [Fact]
        public void PPToggleSwitchesItsVolumesAndTestPPItsPresets()
        {
            Game.Start();
            var volume = GameObject.Find("PP Volume").GetComponent<Volume>();
            // The toggle event enables and disables the Volume component itself.
            Events.Generic.Visual.OnTogglePP.Invoke(false);
            Assert.False(volume.enabled);
            Events.Generic.Visual.OnTogglePP.Invoke(true);
            Assert.True(volume.enabled);
            // The f1 key comes before the typed testpp commands.
            Game.Key("f1");
            Game.Type("testpp 2");
            Assert.Equal("PP Cold", volume.profile.name);
            Game.Type("testpp 3");
            // After "testpp 3" the profile is still PP Cold.
            Assert.Equal("PP Cold", volume.profile.name);
        }

        [Fact]
        public void PoolCountsKeepCurrentAndPeakPerPoolAndListThem()
        {
            Game.Start();
            var field = typeof(Singleton<SavePoolCount>).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
            // Clearing the instance makes the next access rebuild SavePoolCount from scratch.
            field.SetValue(null, null);
            SavePoolCount.Instance.ChangePoolCount("Effect", 4);
            SavePoolCount.Instance.ChangePoolCount("Effect", -2);
            // With no amount given, the count goes up by one: Effect goes 4, 2, 3 with a peak of
            // 4, and Marker ends at 1 with a peak of 1.
            SavePoolCount.Instance.ChangePoolCount("Effect");
            SavePoolCount.Instance.ChangePoolCount("Marker");
            var counts = new List<string>();
            // The peak plus offset % of the current count, or the minimal offset where that is 0.
            SavePoolCount.Instance.GetPoolCounts(100, 5, ref counts);
            // Effect is 4 + 100% of 3 = 7, and Marker is 1 + 1 = 2.
            Assert.Equal(new[] { "Effect, 7", "Marker, 2" }, counts);
            // Peaks are written to savePoolCount.json as the counts change.
            Assert.Contains("\"highestCount\":4", File.ReadAllText(Path.Combine(Application.persistentDataPath, "savePoolCount.json")));

            // A new run starts the current counts from 0 and keeps the peaks.
            field.SetValue(null, null);
            counts.Clear();
            SavePoolCount.Instance.GetPoolCounts(100, 5, ref counts);
            // Current counts are now 0, so the minimal offset 5 is used: Effect 4 + 5 = 9, Marker
            // 1 + 5 = 6.
            Assert.Equal(new[] { "Effect, 9", "Marker, 6" }, counts);
            SavePoolCount.Instance.DeletePoolCounts();
            counts.Clear();
            SavePoolCount.Instance.GetPoolCounts(100, 5, ref counts);
            // After DeletePoolCounts, no pools are listed.
            Assert.Empty(counts);
        }
    }
}
