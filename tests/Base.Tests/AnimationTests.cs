using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Base.Tests
{
    public class AnimationTests
    {
        static Animator Animated() => Object.FindObjectOfType<AnimationTrigger>().GetComponent<Animator>();

        [Fact]
        public void TriggerSetsItsBoolAndDesynchronizerStartsCopiesApart()
        {
            Game.Start();
            Assert.True(Animated().GetBool("Play"));
            var copies = Enumerable.Range(0, 3).Select(_ => Object.Instantiate(Animated().gameObject).GetComponent<Animator>()).ToList();
            Game.Frames(1);
            Assert.Equal(3, copies.Select(a => a.GetCurrentAnimatorStateInfo(0).normalizedTime).Distinct().Count());
        }

        [Fact]
        public void RandomizerSetsANewSeedNearTheEndOfEachLoop()
        {
            Game.Start();
            var animator = Animated();
            int seed = Animator.StringToHash("Seed");
            animator.SetInteger(seed, -1);
            animator.Play(0, 0, 0.5f);
            Game.Frames(20);
            Assert.Equal(-1, animator.GetInteger("Seed"));
            Game.Frames(6);
            Assert.InRange(animator.GetInteger("Seed"), 0, 3);
            animator.SetInteger(seed, -1);
            Game.Frames(2);
            Assert.Equal(-1, animator.GetInteger("Seed"));
            Game.Frames(60);
            Assert.InRange(animator.GetInteger("Seed"), 0, 3);
        }

        [Fact]
        public void ObjectTogglerSwitchesItsObjectsByNameAndLogsUnknownOrDestroyedOnes()
        {
            Game.Start();
            var errors = new List<string>();
            Application.logMessageReceived += (message, trace, type) => errors.Add(message);
            var toggler = Object.FindObjectOfType<AnimationObjectToggler>();
            var a = GameObject.Find("PropA");
            var b = GameObject.Find("PropB");

            toggler.DisableTargetObject("PropA");
            Assert.False(a.activeSelf);
            toggler.EnableTargetObject("PropA");
            Assert.True(a.activeSelf);
            toggler.DisableAll();
            Assert.False(a.activeSelf || b.activeSelf);
            Assert.Empty(errors);

            Object.Destroy(b);
            Game.Frames(1);
            toggler.EnableTargetObject("");
            toggler.EnableTargetObject("Nothing");
            toggler.EnableTargetObject("PropB");
            Assert.Equal(new[]
            {
                "Animation event has no item name specified.",
                "AnimatedObject has no Nothing item, required by animation.",
                "PropB item does not exist anymore and cannot be used in animation"
            }, errors);
        }
    }
}
