/*
 * Drives the debug console through the test host as a player would: each test starts a fresh run,
 * opens the console with F1, types command lines, then checks the screen text or the game state
 * those commands change. Open, Run, Keys and Click wrap Game and Host so that a test reads as a
 * list of keystrokes and clicks. Run returns Host.ScreenText, which lists the newest console line
 * first, so tests that check printed order reverse the lines. The tests share process-wide state
 * such as PlayerPrefs, Time.timeScale and singletons, and one test restarts on the same persistent
 * data path to show what outlives a run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FMODUnity;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;
using Object = UnityEngine.Object;

namespace Base.Tests
{
    public class ConsoleTests
    {
        /// <summary>
        /// Looked up on every access rather than cached, so after a restart or LoadScene it returns
        /// the console now in the scene; the scene-load test compares two reads of it to see the
        /// console was replaced.
        /// </summary>
        static DebugConsole Console => Object.FindObjectOfType<DebugConsole>();

        /// <summary>Starts the game, opens the console with F1 and types the lines.</summary>
        static string Open(params string[] lines)
        {
            // The scene must be loaded before F1 can open the console; Game.Key runs both the
            // key-down and key-up frames.
            Game.Start();
            Game.Key("f1");
            return Run(lines);
        }

        /// <summary>Types each line and presses Return; gives the screen, newest console line first.</summary>
        static string Run(params string[] lines)
        {
            // Game.Type runs one frame per line, so each command is handled before the next is
            // typed; the screen is read once, after the last line.
            foreach (var line in lines) Game.Type(line);
            return Host.ScreenText();
        }

        /// <summary>
        /// Each key costs two frames through Game.Key, so a sequence is handled in the order given.
        /// </summary>
        static void Keys(params string[] keys)
        {
            foreach (var key in keys) Game.Key(key);
        }

        static void Click(float x, float y)
        {
            // Coordinates are screen pixels; the tests below aim at fixed points where the scene's
            // Crate and emitter are drawn.
            Host.MoveMouse(x, y);
            Host.Press("mouse:left");
            // Two frames, as in Game.Key, so that the press and the release are both seen.
            Game.Frames(2);
        }

        /// <summary>
        /// Each row types one line into a fresh console. Rows with '\n' expect lines in screen
        /// order, newest first, so "Available languages:", printed first, comes last. "0,5" checks
        /// that a comma is read as the decimal point.
        /// </summary>
        [Theory]
        [InlineData("Help", "UnlockAchievement (Unlocks title-specific achievement)")]
        [InlineData("Help MoveTo", "Parameters: pSelected nX nY nZ ")]
        [InlineData("Search logging", "ToggleUnityLoggingOn (Turns Unity logging on)")]
        [InlineData("SearchStartsWith Time", "TimeShowScale (Writes current in-game timescale on the console)")]
        [InlineData("TimeSetScale 0,5", "TimeScale set to 0.5")]
        [InlineData("TimeShowScale", "Current timescale is 1")]
        [InlineData("CheatGet Nothing", "Nothing: 0")]
        [InlineData("GetData TEC_Supplies morphine weight", "TEC_Supplies[morphine][weight] = 30")]
        [InlineData("LoadLanguage pl-PL", "Language pl-PL successfully loaded")]
        [InlineData("LoadLanguage xx-XX", "Language xx-XX not found. Loading default = en-US")]
        [InlineData("ListLanguages", "pl-PL\nen-US\nAvailable languages:")]
        [InlineData("MList", "No macros found")]
        [InlineData("MoveTo 1 2", "moveto nX nY nZ\nDid you mean...")]
        [InlineData("Nothing 1", "No command named Nothing found with that number of parameters!")]
        public void TypedLineRunsItsCommand(string line, string shown)
        {
            // Contains rather than Equal, because the screen also holds the console's earlier
            // lines.
            Assert.Contains(shown, Open(line));
        }

        [Fact]
        public void CheatsAndMacrosAreFoundInAnyCaseAndMacrosAndTheLoggingMaskSurviveARestart()
        {
            // "CheatSet God 0" then the bare name "God" leaves the cheat at 1. Macro arguments use
            // '_' for spaces, as MList shows below. The three logging flags 0 1 0 are kept as the
            // mask 2.
            Open("CheatSet God 0", "God", "MAdd Fly TimeSetScale_2", "MAdd Fly CheatSet_Speed_3", "ToggleUnityLogging 0 1 0", "Fly");
            // Cheats are looked up in lower case here though they were set as "God".
            Assert.Equal((1, 2f), (DebugConsole.GetCheat("god"), Time.timeScale));
            Assert.StartsWith("God: 1", Run("CheatGet God"));

            // Passing the old persistent data path restarts on the same saved state, so the macro
            // and the logging mask must come back from storage.
            Game.Start(Application.persistentDataPath);
            Game.Key("f1");
            Assert.Equal(2, Console.CatchUnityLogging);
            Debug.Log("plain line");
            // With mask 2, only the warning is expected to reach the console; the plain log line
            // is checked to be absent below.
            Debug.LogWarning("warned");
            Run("M Fly");
            Assert.Equal(2f, Time.timeScale);
            Assert.Equal(3, DebugConsole.GetCheat("speed"));
            string screen = Run("MList");
            // Reversed into printing order; the macro name is echoed in lower case and each step
            // has its '_' turned back into spaces.
            Assert.Contains(">> fly\nTimeSetScale 2\nCheatSet Speed 3", string.Join("\n", screen.Split('\n').Reverse()));
            Assert.Contains("<color=yellow>warned</color>", screen);
            Assert.DoesNotContain("plain line", screen);

            // After MRem the name no longer resolves, and since the newest line comes first, the
            // error for the typed "Fly" opens the screen.
            Assert.StartsWith("<color=red>No command named Fly", Run("MRem Fly", "Fly"));
            Run("ToggleUnityLoggingOff");
            Assert.Equal("0", PlayerPrefs.GetString("DEBUG_CONSOLE_UNITY_LOGGING"));
            // ToggleUnityLoggingOn sets the mask to 7. ResetDefaultMacros is then expected to
            // delete the stored logging key and the key of the just-added macro "run", while the
            // mask in memory stays 7.
            Run("ToggleUnityLoggingOn", "MAdd Run TimeShowScale", "ResetDefaultMacros");
            Assert.Equal(7, Console.CatchUnityLogging);
            Assert.False(PlayerPrefs.HasKey("DEBUG_CONSOLE_UNITY_LOGGING") || PlayerPrefs.HasKey("run"));
        }

        [Fact]
        public void ClickSelectsTheObjectUnderThePointerForTheSelectionCommands()
        {
            Open();
            var crate = GameObject.Find("Crate");
            // The first click selects the Crate, and a second click on the same spot clears the
            // selection.
            Click(874f, 540f);
            Assert.Same(crate, Console.selected);
            Click(874f, 540f);
            Assert.Null(Console.selected);
            // Selection commands refuse to run with nothing selected; the object is then selected
            // again for the rest of the test.
            Assert.StartsWith("<color=red>Selection required for command GetInfo", Run("GetInfo 1"));
            Click(874f, 540f);

            string screen = Run("GetInfo");
            Assert.Contains("Name: Crate, Parent: None", screen);
            Assert.Contains("UnityEngine.MeshRenderer", screen);
            Run("ToggleRenderer");
            Assert.False(crate.GetComponent<MeshRenderer>().enabled);
            // "ToggleRenderer y" turns the renderer back on. MoveTo puts the Crate at (1, 2, 3)
            // and MoveRelative adds (1, -1, 0.5), giving (2, 1, 3.5). Toggle with no argument
            // deactivates the object.
            Run("ToggleRenderer y", "MoveTo 1 2 3", "MoveRelative 1 -1 0,5", "Toggle");
            Assert.True(crate.GetComponent<MeshRenderer>().enabled);
            Assert.Equal(new Vector3(2f, 1f, 3.5f), crate.transform.position);
            Assert.False(crate.activeSelf);
            Run("Toggle 1");
            Assert.True(crate.activeSelf);
            // The Crate carries no StudioEventEmitter, so the sound commands report that instead
            // of setting anything.
            Assert.StartsWith("No FMOD Studio Emitter found", Run("SoundSetParam Volume 1"));

            // The emitter beside the Crate and the Barrel.
            var emitter = GameObject.Find("AmbienceEmitter");
            Click(1218f, 540f);
            Run("SoundSetParam Volume 2", "SoundSetParamContinous Pitch 0,5");
            Assert.Equal(2f, emitter.GetComponent<StudioEventEmitter>().Params["Volume"]);
            Assert.Equal(0.5f, emitter.GetComponent<StudioEventEmitter>().Params["Pitch"]);

            // SpawnPrimitive with no argument makes a Cube; both shapes are expected at (500, 16,
            // 500) to within 0.01.
            Run("SpawnPrimitive Sphere", "SpawnPrimitive");
            Assert.True((GameObject.Find("Sphere").transform.position - new Vector3(500f, 16f, 500f)).magnitude < 0.01f);
            Assert.True((GameObject.Find("Cube").transform.position - new Vector3(500f, 16f, 500f)).magnitude < 0.01f);
        }

        [Fact]
        public void KeysWalkTheHistoryTakeTheSuggestionAndScroll()
        {
            Open("TimeSetScale 1", "TimeSetScale 2", "TimeSetScale 3", "TimeSetScale 4");
            // Four Up presses walk back from "TimeSetScale 4" to "TimeSetScale 1", and Enter runs
            // it again.
            Keys("upArrow", "upArrow", "upArrow", "upArrow", "enter");
            Assert.Equal(1f, Time.timeScale);
            // The three entries newer than the recalled one went: the history holds it twice.
            Keys("upArrow", "upArrow", "enter");
            Assert.Equal(1f, Time.timeScale);
            Run("TimeSetScale 5");
            // Up recalls 5, a second Up recalls 1, Down returns to 5, so the scale ends at 5.
            Keys("upArrow", "upArrow", "downArrow", "enter");
            Assert.Equal(5f, Time.timeScale);

            // Space takes the suggestion "search"; Tab moves to the next one, "searchstartswith"
            // (here on a recalled "Sear" less its last letter).
            Assert.Contains("ToggleUnityLoggingOn (Turns Unity logging on)", Run("Sear  logging"));
            Run("Sear");
            Keys("upArrow", "backspace", "tab");
            // The echoed line opens the screen because no command name starts with "logging", so
            // the search prints nothing after it.
            Assert.StartsWith(">> searchstartswith logging", Run("  logging"));

            // The suggestion "help" goes with its line: Space after a recalled line keeps the line.
            Run("Search", "Help");
            Keys("upArrow", "upArrow");
            // Two Ups recall "Search", and the typed " logging" completes it rather than taking
            // the suggestion "help", so the search result comes first.
            Assert.StartsWith("ToggleUnityLoggingOn (Turns Unity logging on)", Run(" logging"));

            Run("Help");
            Assert.StartsWith("Use command [Search XXX]", Host.ScreenText());
            // PageUp scrolls the newest output off the screen, and PageDown brings it back.
            Keys("pageUp");
            Assert.DoesNotContain("Use command [Search XXX]", Host.ScreenText());
            Keys("pageDown");
            Assert.StartsWith("Use command [Search XXX]", Host.ScreenText());
        }

        /// <summary>
        /// A subclass that adds nothing, used to show that the built-in commands are still reached
        /// through it.
        /// </summary>
        class ExtraCommands : DebugConsoleCommands
        {
            public ExtraCommands(DebugConsole console) : base(console) { }
        }

        [Fact]
        public void ASubclassCommandSetKeepsTheBuiltInCommands()
        {
            Open();
            // InvokeCommand takes the line already split into words and returns true when a
            // command ran; its output shows only after a frame.
            Assert.True(new ExtraCommands(Console).InvokeCommand(new[] { "TimeShowScale" }));
            Game.Frames(1);
            Assert.StartsWith("Current timescale is 1", Host.ScreenText());
        }

        [Fact]
        public void ConsoleSettingsSoundScreenshotAndSceneCommandsWork()
        {
            Open("SetConsoleSize 200", "Help", "Help", "Help", "SetLinesCap 5");
            // A size of 200 is expected to be held at 0.95.
            Assert.Equal(0.95f, Console.WindowSize);
            // The private "lines" list is read through reflection, so renaming that field breaks
            // this check; after three Help outputs and SetLinesCap 5 the count asserted is 100.
            Assert.Equal(100, ((List<string>)typeof(DebugConsole).GetField("lines", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Console)).Count);
            Assert.DoesNotContain("Available commands:", Run("Clear"));

            // The global parameters are read back from the FMOD Studio system below; "0,25" again
            // uses a comma as the decimal point.
            Run("SoundPlay event:/UI/Click", "SoundSetParamGlobal Danger 2", "SoundSetParamGlobalContinous Calm 0,25");
            Assert.Equal("event:/UI/Click", RuntimeManager.PlayedEvents.Last());
            RuntimeManager.StudioSystem.getParameterByName("Danger", out float danger);
            RuntimeManager.StudioSystem.getParameterByName("Calm", out float calm);
            Assert.Equal((2f, 0.25f), (danger, calm));
            // TestPP 2 is expected to swap the PP Volume's profile to the one named "PP Cold".
            Run("TestPP 2");
            Assert.Equal("PP Cold", GameObject.Find("PP Volume").GetComponent<UnityEngine.Rendering.Volume>().profile.name);

            var agent = PlayersManager.GetPlayerAgent(0);
            Run("ScreenShot 2");
            // After ScreenShot the player's inputs are enabled again, which the next test ties to
            // a closed console; F1 then reopens it to read the saved path.
            Assert.False(agent.InputsDisabled);
            Game.Key("f1");
            Assert.StartsWith("Screenshot saved as " + Application.streamingAssetsPath + "/Screenshot_", Host.ScreenText());

            var console = Console;
            // A frame after LoadScene, both the console and the player agent must be new
            // instances.
            Run("LoadScene Main");
            Game.Frames(1);
            Assert.NotSame(console, Console);
            Assert.NotSame(agent, PlayersManager.GetPlayerAgent(0));
        }

        [Fact]
        public void ConsoleDisablesThePlayersInputsAndTheAgentFollowsTheDeviceUsedLast()
        {
            Game.Start();
            var agent = PlayersManager.GetPlayerAgent<PlayerAgent>(0);
            Assert.Same(Object.FindObjectOfType<PlayerAgent>(), agent);
            Game.Key("f1");
            // An open console disables the player's inputs, and closing it restores them and
            // clears its text from the screen.
            Assert.True(agent.InputsDisabled);
            Assert.StartsWith("Current timescale is 1", Run("TimeShowScale"));
            Game.Key("f1");
            Assert.False(agent.InputsDisabled);
            Assert.DoesNotContain("Current timescale", Host.ScreenText());

            var pad = InputSystem.AddDevice<Gamepad>();
            try
            {
                Host.Press("pad:buttonSouth", 2);
                Game.Frames(1);
                // A gamepad press makes the pad the device in use and hides the cursor; a skip on
                // the pad does not mean skip all.
                Assert.True(PlayerAgentBase.GamepadInUse);
                Assert.False(Cursor.visible);
                Assert.True(PlayerAgentBase.AnyGamepadButtonPressed);
                Assert.True(PlayerAgentBase.IsSkipButtonPressed(out bool skipAll));
                Assert.False(skipAll);
                // After three more frames the button is no longer reported as pressed.
                Game.Frames(3);
                Assert.False(PlayerAgentBase.AnyGamepadButtonPressed || PlayerAgentBase.IsSkipButtonPressed(out skipAll));
                // The pad stays the device in use after it is gone, until the keyboard is used.
                InputSystem.RemoveDevice(pad);
                Game.Frames(1);
                Assert.True(PlayerAgentBase.GamepadInUse);

                // Escape is the keyboard's skip-all, and using the keyboard hands control back
                // from the pad and shows the cursor again.
                Host.Press("escape");
                Game.Frames(1);
                Assert.True(PlayerAgentBase.IsSkipButtonPressed(out skipAll));
                Assert.True(skipAll);
                Assert.False(PlayerAgentBase.GamepadInUse);
                Assert.True(Cursor.visible);
            }
            finally
            {
                // Runs even if an assert fails, so the added device does not reach later tests.
                InputSystem.RemoveDevice(pad);
            }
        }

        [Fact]
        public void AchievementsLoadFromTheListAndUnlockFromTheConsole()
        {
            // The manager is a plain singleton: a new run of the player makes it anew.
            typeof(Singleton<AchievementManager>).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            var unlocked = new List<string>();
            Action<string> add = unlocked.Add;
            // Records each unlock event in order; it is unsubscribed in finally so the handler
            // does not outlive the test.
            Events.Generic.OnAchievementUnlocked.Subscribe(add);
            try
            {
                Game.Start();
                Assert.Equal(new[] { "FIRST_PATIENT", "FIRST_UPGRADE", "FULL_HOUSE" }, AchievementManager.AchievementNames);
                Assert.Equal(3, AchievementManager.GetTotalAchievementsCount());
                Game.Key("f1");
                Run("UnlockAchievement FIRST_UPGRADE");
                AchievementManager.MarkAsUnlocked("FULL_HOUSE");
                Game.Frames(5); // no Steam client: the refresh keeps waiting and changes nothing
                // Both routes, the console command and MarkAsUnlocked, raise the event in the
                // order they were called.
                Assert.Equal(new[] { "FIRST_UPGRADE", "FULL_HOUSE" }, unlocked);
                Assert.Equal((false, true, 2), (AchievementManager.IsUnlocked("FIRST_PATIENT"), AchievementManager.IsUnlocked("FIRST_UPGRADE"), AchievementManager.CountUnlockedAchievements()));
                // Console IDs are one-based strings in list order, so FULL_HOUSE, third in the
                // list, is "3" and "2" names FIRST_UPGRADE.
                Assert.Equal(("3", "FIRST_UPGRADE"), (AchievementManager.GetAchievementConsoleID("FULL_HOUSE"), AchievementManager.GetAchievementNameFromConsoleID("2")));
                // Console numbers are zero-based, so FIRST_UPGRADE is 1 and number 2 is
                // FULL_HOUSE.
                Assert.Equal((1, "FULL_HOUSE"), (AchievementManager.GetAchievementConsoleNumber("FIRST_UPGRADE"), AchievementManager.GetAchievementByConsoleNumber(2)));
            }
            finally
            {
                Events.Generic.OnAchievementUnlocked.Unsubscribe(add);
            }
        }

        [Fact]
        public void SceneHelpersHideTheRevisionMarkerAndShowThePcChild()
        {
            Game.Start();
            // FindObjectOfType with true also finds inactive objects, which lets the test reach
            // the hidden marker.
            Assert.False(Object.FindObjectOfType<BuildRevisionMarker>(true).gameObject.activeSelf);
            var platforms = GameObject.Find("PlatformConditional").transform;
            // Of the first three children of PlatformConditional, only the first stays active.
            Assert.Equal(new[] { true, false, false }, Enumerable.Range(0, 3).Select(i => platforms.GetChild(i).gameObject.activeSelf));
            Assert.True(DemoManager.IsUpgradeAvalilableInDemo("HOU_U1"));
            // The demo lookup is case-sensitive: "hou_u1" is refused though "HOU_U1" is allowed.
            Assert.False(DemoManager.IsUpgradeAvalilableInDemo("HOU_U2") || DemoManager.IsUpgradeAvalilableInDemo("hou_u1"));
        }
    }
}
