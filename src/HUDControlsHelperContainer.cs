/*
 * Singleton asset mapping input binding names to gamepad button sprites. FindSprite returns null
 * when no gamepad is in use or the binding is not listed. A DualShock pad gets the ps4Sprite and
 * every other pad gets the xboSprite.
 */
using UnityEngine;

namespace Base {
    [CreateAssetMenu(fileName = "HUDControlsHelperContainer", menuName = "Singleton/HUDControlsHelperContainer")]
    public class HUDControlsHelperContainer : ScriptableSingleton<HUDControlsHelperContainer> {
        [System.Serializable]
        public struct ControlVisuals {
            public string binding;
            public Sprite ps4Sprite;
            public Sprite ps5Sprite;
            public Sprite xboSprite;
            public Sprite xboxSprite;
        }

        [SerializeField]
        private ControlVisuals[] controls;

        public static Sprite FindSprite(string binding) {
            if (!PlayerAgentBase.GamepadInUse) {
                return null;
            }

            var index = Instance.FindControl(binding);
            if (index == -1) {
                return null;
            }

            // The type check also fails when no gamepad is current, which falls through to
            // xboSprite.
            if (UnityEngine.InputSystem.Gamepad.current is UnityEngine.InputSystem.DualShock.DualShockGamepad) {
                return Instance.controls[index].ps4Sprite;
            }

            return Instance.controls[index].xboSprite;
        }

        /// <summary>
        /// Linear search: with duplicate bindings the first entry wins, and -1 means not found.
        /// </summary>
        private int FindControl(string binding) {
            for (int i = 0; i < Instance.controls.Length; i++) {
                if (Instance.controls[i].binding == binding) {
                    return i;
                }
            }

            return -1;
        }
    }
}
