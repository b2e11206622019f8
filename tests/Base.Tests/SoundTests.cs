/*
 * Drives voice-over dialogue, pausing, console sound commands, volume options and the emitter
 * lookup. It checks what reaches FMOD through the RuntimeManager's record of created instances and
 * played event paths, and through global parameters. A dialogue instance carries its key as user
 * data and raises OnVOEnded when it ends or is stopped, while a key with no sound keeps playing
 * until stopped. Game.Frames advances time so the short sample can run out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using FMOD.Studio;
using FMODUnity;
using UnityEngine;
using Xunit;

namespace Base.Tests
{
    public class SoundTests
    {
        /// <summary>Runs the body with the keys OnVOEnded raised collected.</summary>
        static void WithVOEnded(Action<List<string>> body)
        {
            var ended = new List<string>();
            Action<string> add = ended.Add;
            Events.Sound.VO.OnVOEnded.Subscribe(add);
            try { body(ended); }
            finally { Events.Sound.VO.OnVOEnded.Unsubscribe(add); }
        }

        static float Param(string name)
        {
            // Reads a global FMOD parameter and fails the test unless the lookup returns OK.
            Assert.Equal(FMOD.RESULT.OK, RuntimeManager.StudioSystem.getParameterByName(name, out float value));
            return value;
        }

        [Theory]
        [InlineData("Sample", true)]                // an audio-table entry
        [InlineData("AudioTable/Sample.wav", true)] // a file under StreamingAssets
        [InlineData("Missing", false)]              // no sound: plays until stopped
        public void DialoguePlaysItsKeyAndRaisesOnVOEndedWhenItEnds(string key, bool found)
        {
            Game.Start();
            WithVOEnded(ended =>
            {
                VOSoundManager.Instance.PlayDialogue(key);
                var dialogue = RuntimeManager.CreatedInstances.Last();
                Assert.Equal("event:/VO/Dialogue", RuntimeManager.PlayedEvents.Last());
                dialogue.getUserData(out IntPtr data);
                // The instance's user data is a GCHandle pointer whose target is the dialogue key.
                Assert.Equal(key, GCHandle.FromIntPtr(data).Target);

                Game.Frames(10);
                Assert.True(dialogue.isValid());
                Assert.Empty(ended);

                Game.Frames(10); // the sample lasts 0.25 s
                // Twenty frames in, a found sample has ended, which invalidates the instance and
                // raises OnVOEnded. A missing one is still valid and nothing has been raised.
                Assert.Equal(!found, dialogue.isValid());
                Assert.Equal(found, ended.Count > 0);

                // Stopping invalidates the instance and raises OnVOEnded in the missing case too,
                // each time with the played key.
                VOSoundBase<VOSoundManager>.StopDialogue();
                Assert.False(dialogue.isValid());
                Assert.NotEmpty(ended);
                Assert.All(ended, k => Assert.Equal(key, k));
            });
        }

        [Fact]
        public void ToggleDialogueStatePausesAndPlayingAnotherStopsTheCurrent()
        {
            Game.Start();
            WithVOEnded(ended =>
            {
                // The second argument replaces the default dialogue event path.
                VOSoundManager.Instance.PlayDialogue("Sample", "event:/VO/Other");
                var first = RuntimeManager.CreatedInstances.Last();
                Assert.Equal("event:/VO/Other", RuntimeManager.PlayedEvents.Last());
                // ToggleDialogueState(true) pauses the instance, and it stays paused across 30
                // frames.
                VOSoundManager.Instance.ToggleDialogueState(true);
                Game.Frames(30);
                Assert.True(first.getPaused(out bool paused) == FMOD.RESULT.OK && paused);

                // Playing another dialogue stops the first. Distinct keeps the check from
                // depending on how many times the first one's end was raised.
                VOSoundManager.Instance.PlayDialogue("AudioTable/Sample.wav");
                Assert.False(first.isValid());
                Assert.Equal(new[] { "Sample" }, ended.Distinct());
            });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DialoguePausesWithTheGameAndResumesAfter(bool toggleUI)
        {
            Game.Start();
            VOSoundManager.Instance.PlayDialogue("Sample");
            var dialogue = RuntimeManager.CreatedInstances.Last();
            try
            {
                // The in-game pause holds the dialogue with or without the UI toggle. Unpausing in
                // finally keeps a failed assertion from leaving the game paused for later tests.
                GameSpeedManager.Pause(GameSpeedManager.PauseType.IGM, toggleUI);
                Game.Frames(30);
                Assert.True(dialogue.getPaused(out bool paused) == FMOD.RESULT.OK && paused);
            }
            finally
            {
                GameSpeedManager.Unpause(GameSpeedManager.PauseType.IGM);
            }
            // Unpausing resumes the instance, which then runs out within 20 frames.
            Assert.True(dialogue.getPaused(out bool stillPaused) == FMOD.RESULT.OK && !stillPaused);
            Game.Frames(20);
            Assert.False(dialogue.isValid());
        }

        [Fact]
        public void ConsoleSoundCommandsReachFmod()
        {
            Game.Start();
            Game.Key("f1");
            Game.Type("soundplay event:/UI/Click");
            Assert.Equal("event:/UI/Click", RuntimeManager.PlayedEvents.Last());

            var emitter = UnityEngine.Object.FindObjectOfType<StudioEventEmitter>();
            // Before the click, soundsetparam leaves the emitter's parameters empty. After a left
            // click at that screen point and two frames, the command reaches the emitter.
            Game.Type("soundsetparam Speed 3");
            Assert.Empty(emitter.Params);
            Host.MoveMouse(1218f, 540f);
            Host.Press("mouse:left");
            Game.Frames(2);
            // A value of 3.7 stores 0 while 3 stores 3, and the continuous command reads "1,5" as
            // 1.5.
            Game.Type("soundsetparam Speed 3.7");
            Assert.Equal(0f, emitter.Params["Speed"]);
            Game.Type("soundsetparam Speed 3");
            Assert.Equal(3f, emitter.Params["Speed"]);
            Game.Type("soundsetparamcontinous Speed 1,5");
            Assert.Equal(1.5f, emitter.Params["Speed"]);

            Game.Type("soundsetparamglobal Weather 2");
            Game.Type("soundsetparamglobalcontinous Wind 0.5");
            Assert.Equal((2f, 0.5f), (Param("Weather"), Param("Wind")));
        }

        [Fact]
        public void AnimationSoundVolumeOptionsAndCameraDepthReachFmod()
        {
            Game.Start();
            UnityEngine.Object.FindObjectOfType<SFXAnimationEvent>().Play("event:/SFX/Step");
            Assert.Equal("event:/SFX/Step", RuntimeManager.PlayedEvents.Last());
            // A VolumeSfx of 2 reads back as 1 while a VolumeDx of 0.25 passes unchanged, and the
            // camera height goes straight to CameraDepth.
            GameOptions.SetFloatOption("VolumeSfx", 2f);
            GameOptions.SetFloatOption("VolumeDx", 0.25f);
            RTSCamera.SetCameraHeightAudioParameter(0.4f);
            Assert.Equal((1f, 0.25f, 0.4f), (Param("VolumeSfx"), Param("VolumeDx"), Param("CameraDepth")));
        }

        [Fact]
        public void EmitterCollectionFindsAnEmitterByName()
        {
            Game.Start();
            var errors = new List<string>();
            // Every log message from here on is collected, so the lookup of an unknown name must
            // log exactly this one error besides returning null.
            Application.logMessageReceived += (message, trace, type) => errors.Add(message);
            Assert.Same(UnityEngine.Object.FindObjectOfType<StudioEventEmitter>(), FMODEmitterCollection.Instance.FindObject("AmbienceEmitter"));
            Assert.Null(FMODEmitterCollection.Instance.FindObject("Nothing"));
            Assert.Equal(new[] { "Error while requesting object Nothing - not found!" }, errors);
        }
    }
}
