/*
 * Singleton asset holding a list of input action assets. The static ApplyBindings returns early
 * when no instance is loaded, and otherwise walks each asset's action maps and their actions.
 */
using UnityEngine;
using UnityEngine.InputSystem;

namespace Base
{
    [CreateAssetMenu(fileName = "PlayerInputsRebinder", menuName = "Singleton/PlayerInputsRebinder")]
    public class PlayerInputsRebinder : ScriptableSingleton<PlayerInputsRebinder>
    {
        public static void ApplyBindings()
        {
            if (Instance == null) return;

            foreach (var inputs in Instance.inputs)
                inputs.ApplyBindings();
        }

        /// <summary>
        /// Filled in the inspector, with each entry wrapping one InputActionAsset.
        /// </summary>
        [SerializeField] private BindableInputs[] inputs;

        [System.Serializable]
        class BindableInputs
        {
            public InputActionAsset asset;

            public void ApplyBindings()
            {
                foreach (InputActionMap map in asset.actionMaps)
                {
                    foreach (InputAction action in map.actions)
                    {
                    }
                }
            }
        }
    }
}
