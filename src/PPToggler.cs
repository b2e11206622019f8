/*
 * Turns its list of post-processing volumes on or off whenever the OnTogglePP event fires.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace Base
{
    public class PPToggler : MonoBehaviour
    {
        [SerializeField]
        private Volume[] ppVolumes;

        void Awake()
        {
            Events.Generic.Visual.OnTogglePP += OnToggle;
        }

        void OnDestroy()
        {
            // Unsubscribing keeps the static event from calling back into a destroyed component.
            Events.Generic.Visual.OnTogglePP -= OnToggle;
        }

        void OnToggle(bool state)
        {
            for (var i = 0; i < ppVolumes.Length; i++)
            {
                ppVolumes[i].enabled = state;
            }
        }
    }
}
