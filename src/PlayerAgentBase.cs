/*
 * Base component for a player agent. Initialize sets its name, index and colour and creates a
 * per-agent object store, and after that Update forwards to the overridable OnUpdate unless a save
 * load is pending. Allies live in a bool array indexed by player index, built lazily with
 * PlayersManager.PlayersCount slots and the agent's own slot set to true. Static helpers read the
 * Input System devices directly: GamepadInUse also hides or shows the cursor, and
 * IsSkipButtonPressed reports skip and skip-all input from mouse, keyboard and gamepad.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;

namespace Base
{
    public class PlayerAgentBase : MonoBehaviour
    {
        public string Name { get; private set; }
        public int Index { get; private set; }
        public Color Color { get; private set; }
        public bool InputsDisabled
        {
            get => _inputsDisabled;
            set
            {
                _inputsDisabled = value;
                OnInputsToggle();
            }
        }
        public static bool GamepadInUse
        {
            get => _gamepadInUse;
            protected set
            {
                // Setting true hides and locks the cursor for gamepad play, and setting false
                // shows and frees it.
                Cursor.visible = !value;
                Cursor.lockState = value ? CursorLockMode.Locked : CursorLockMode.None;
                _gamepadInUse = value;
            }
        }
        public static bool AnyGamepadButtonPressed
        {
            get
            {
                Gamepad current = Gamepad.current;
                if (current == null)
                {
                    return false;
                }
                // Scans every control of the current gamepad and skips those that are not buttons,
                // such as sticks, so only a held button returns true.
                foreach (InputControl inputControl in current.allControls)
                {
                    ButtonControl buttonControl = inputControl as ButtonControl;
                    if (buttonControl != null && buttonControl.isPressed)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        public static bool IsSkipButtonPressed(out bool skipAll)
        {
            bool skip = false;
            skipAll = false;
            if (Mouse.current != null)
            {
                // Mouse and keyboard count only presses that began this frame, while gamepad
                // buttons count for as long as they are held, so a held gamepad button reports a
                // skip on every frame.
                skip = (Mouse.current.leftButton.wasPressedThisFrame || Mouse.current.rightButton.wasPressedThisFrame);
            }
            if (Keyboard.current != null)
            {
                skip = (skip || Keyboard.current.anyKey.wasPressedThisFrame);
                skipAll = (skipAll || Keyboard.current.escapeKey.wasPressedThisFrame);
            }
            if (Gamepad.current != null)
            {
                skip = (skip || Gamepad.current.buttonSouth.isPressed || Gamepad.current.buttonEast.isPressed || Gamepad.current.startButton.isPressed);
                // East and Start give both skip and skip-all. Escape is the only keyboard key for
                // skip-all, and it also counts as a skip through anyKey.
                skipAll = (skipAll || Gamepad.current.buttonEast.isPressed || Gamepad.current.startButton.isPressed);
            }
            return skip;
        }

        public virtual void Initialize(string name, int id, Color playerColor)
        {
            Name = name;
            Index = id;
            Color = playerColor;

            // SetObject and GetObject need Initialize to have run first, because the store is
            // created here.
            _objects = new Dictionary<string, object>();
            this.name = name;
        }

        protected virtual void OnDestroy() { }

        public bool IsAllyOf(PlayerAgentBase other) => IsAllyOf(other.Index);
        public bool IsAllyOf(int otherIndex)
        {
            if (_relationships == null)
                InitializeRelationships();

            // otherIndex must lie in 0 to PlayersCount - 1, using the count read when the array
            // was first built.
            return _relationships[otherIndex];
        }

        protected void Update()
        {
            if (GameSave.LoadPending) return;

            OnUpdate();
        }

        protected virtual void OnUpdate() { }

        protected virtual void OnInputsToggle() { }

        public void SetObject(string key, object obj) => _objects[key] = obj;
        public T GetObject<T>(string key) where T : class
        {
            _objects.TryGetValue(key, out var obj);
            // A missing key and a value of another type both return null.
            return obj as T;
        }


        public void SetRelationship(int otherIndex, bool asAlly)
        {
            if (_relationships == null)
                InitializeRelationships();

            _relationships[otherIndex] = asAlly;
        }
        private void InitializeRelationships()
        {
            _relationships = new bool[PlayersManager.PlayersCount];
            _relationships[Index] = true;
        }

        private Dictionary<string, object> _objects;
        private bool[] _relationships;

        private bool _inputsDisabled;
        private static bool _gamepadInUse;
    }
}
