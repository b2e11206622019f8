/*
 * ScriptableSingleton asset that resolves a sprite-set name to a TextMeshPro sprite asset and to
 * per-key replacement strings. The name INPT is special: it picks a lookup from the input device
 * in use, so the same text can show gamepad or keyboard-and-mouse glyphs. Other names are found by
 * a linear search of lookups, and the first match wins. The static methods reach the data through
 * Instance.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.DualShock;

namespace Base
{
    [CreateAssetMenu(fileName = "TMPControlsHelperSpritesManager", menuName = "Singleton/TMPControlsHelperSpritesManager")]
    public class TMPControlsHelperSpritesManager : ScriptableSingleton<TMPControlsHelperSpritesManager>
    {
        /// <summary>
        /// Source data: per-control sprites for each device with their scales, plus extra named
        /// image sets, each with a cell size.
        /// </summary>
        [SerializeField] [Header("User data")]
        private ControlsData inputConfig;
        [SerializeField]
        private ImageData[] customConfigs;

        /// <summary>
        /// Per-device lookups, plus the named list searched by GetLookupFor.
        /// </summary>
        [SerializeField] [Header("Auto generated")]
        private ControlsLookup kbm;
        [SerializeField]
        private ControlsLookup xbo;
        [SerializeField]
        private ControlsLookup xbox;
        [SerializeField]
        private ControlsLookup ps4;
        [SerializeField]
        private ControlsLookup ps5;
        [SerializeField]
        private ControlsLookup[] lookups;

        private ControlsLookup GetLookupFor(string name)
        {
            if (name == "INPT")
            {
                // With a gamepad active, a DualShock selects the ps4 lookup and any other pad
                // selects xbo; otherwise kbm is used.
                if (PlayerAgentBase.GamepadInUse)
                {
                    return Gamepad.current is DualShockGamepad ? ps4 : xbo;
                }
                else
                {
                    return kbm;
                }
            }
            for (int i = 0; i < lookups.Length; i++)
            {
                if (lookups[i].name == name)
                {
                    return lookups[i];
                }
            }
            // Unknown names give null, which each static accessor turns into its own empty result.
            return null;
        }
        public static TMP_SpriteAsset GetAssetFor(string name)
        {
            ControlsLookup lookup = Instance.GetLookupFor(name);
            if (lookup != null)
            {
                return lookup.asset;
            }
            return null;
        }
        public static string FindReplacer(string name, string key)
        {
            ControlsLookup lookup = Instance.GetLookupFor(name);
            if (lookup != null)
            {
                return lookup.GetReplacerFor(key);
            }
            // The empty string covers both a missing lookup and, through GetReplacerFor, a missing
            // key.
            return "";
        }

        [Serializable]
        private class ControlsLookup
        {
            public string name;
            public TMP_SpriteAsset asset;
            public LookupElement[] elements;

            public string GetReplacerFor(string name)
            {
                for (int i = 0; i < elements.Length; i++)
                {
                    if (elements[i].name == name)
                    {
                        return elements[i].replacer;
                    }
                }
                return "";
            }
        }

        [Serializable]
        private class ControlsData
        {
            public string name;
            public ControlsImage[] controls;
            public int cellSize = 128;
            public float imageScaleMouse = 2;
            public float imageScaleGamepad = 2;
        }

        [Serializable]
        private class ImageData
        {
            public string name;
            public CustomImage[] images;
            public int cellSize = 128;
            public float imageScale = 1;
        }

        /// <summary>
        /// One control's sprite for each device, with separate scales for gamepad and mouse
        /// display.
        /// </summary>
        [Serializable]
        private struct ControlsImage
        {
            public string name;
            public float gamePadScale;
            public float mouseScale;
            public Sprite keyboardMouse;
            public Sprite xbo;
            public Sprite xbox;
            public Sprite ps4;
            public Sprite ps5;
        }

        [Serializable]
        private struct CustomImage
        {
            public string name;
            public Sprite image;
        }
        [Serializable]
        private struct LookupElement
        {
            public string name;
            public string replacer;
        }
        [Serializable]
        public struct ButtonSprite
        {
            public Sprite sprite;
            public string name;
            public float scale;
        }
    }
}
