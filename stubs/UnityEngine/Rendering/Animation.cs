// Stand-in for UnityEngine's Animator, AnimatorStateInfo, StateMachineBehaviour and AnimatorControllerPlayable
// (Unity is not available here): no clips play; parameters are kept and the current state's time advances, and a
// state's animation event at the end of its clip calls its function on the object's scripts.
using System;
using System.Collections.Generic;
using UnityEngine.Animations;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<int, float> parameters = new Dictionary<int, float>();
        [NonSerialized] List<StateMachineBehaviour> running;
        [NonSerialized] int state;
        [NonSerialized] float time;

        public float speed = 1f;
        /// <summary>Length in seconds of the current state (no clips here to give it).</summary>
        public float stateLength = 1f;
        /// <summary>The behaviours on the controller's states; each animator runs its own copies.</summary>
        public List<StateMachineBehaviour> stateBehaviours = new List<StateMachineBehaviour>();
        /// <summary>The controller's states that a trigger enters and whose clip ends with an animation event.</summary>
        public List<StateEvent> stateEvents = new List<StateEvent>();
        [NonSerialized] string pendingEvent;

        [Serializable]
        public class StateEvent
        {
            public string trigger;
            public string function;
        }

        /// <summary>CRC-32 of the name, as Unity's parameter and state ids.</summary>
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
            }
            return (int)~crc;
        }

        public void SetBool(string name, bool value) => parameters[StringToHash(name)] = value ? 1f : 0f;
        public void SetFloat(string name, float value) => parameters[StringToHash(name)] = value;
        public void SetInteger(int id, int value) => parameters[id] = value;
        /// <summary>Stays set until reset: no transition here consumes it. A state event's trigger enters its state.</summary>
        public void SetTrigger(int id)
        {
            parameters[id] = 1f;
            foreach (var e in stateEvents)
                if (StringToHash(e.trigger) == id)
                {
                    state = id;
                    time = 0f;
                    pendingEvent = e.function;
                }
        }
        public void SetTrigger(string name) => SetTrigger(StringToHash(name));

        public bool GetBool(string name) => GetFloat(name) != 0f;
        public float GetFloat(string name) => parameters.TryGetValue(StringToHash(name), out float v) ? v : 0f;
        public int GetInteger(string name) => (int)GetFloat(name);

        /// <summary>Hash 0 keeps the current state; the time is left alone when not given, or starts at 0 in a new state.</summary>
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            if (stateNameHash != 0 && stateNameHash != state)
            {
                state = stateNameHash;
                time = 0f;
            }
            if (!float.IsNegativeInfinity(normalizedTime)) time = normalizedTime;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state, time, stateLength);

        void Update()
        {
            time += Time.deltaTime * speed / stateLength;
            if (pendingEvent != null && time >= 1f)
            {
                string function = pendingEvent;
                pendingEvent = null;
                foreach (var script in GetComponents<MonoBehaviour>()) Host.Message(script.GetType(), function)?.Invoke(script, null);
            }
            if (running == null)
            {
                running = new List<StateMachineBehaviour>();
                foreach (var b in stateBehaviours)
                    if (b) running.Add(Instantiate(b));
            }
            foreach (var b in running) b.OnStateUpdate(this, GetCurrentAnimatorStateInfo(0), 0, default);
        }
    }

    public struct AnimatorStateInfo
    {
        internal AnimatorStateInfo(int hash, float normalizedTime, float length)
        {
            shortNameHash = hash;
            this.normalizedTime = normalizedTime;
            this.length = length;
        }

        public int shortNameHash { get; }
        /// <summary>Whole part: loops done; fraction: progress in the current loop.</summary>
        public float normalizedTime { get; }
        public float length { get; }
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, AnimatorControllerPlayable controller)
        {
        }
    }
}

namespace UnityEngine.Animations
{
    public struct AnimatorControllerPlayable
    {
    }
}
