/*
 * Shows an info image while gamepad mode is on but no gamepad is connected, and rechecks on every
 * controller state event and every half second.
 */
using UnityEngine;
using UnityEngine.InputSystem;

namespace Base
{
    public class PlayerControllerDisconnectedInfo : MonoBehaviour
    {
		private const float RECHECK_INTERVAL = 0.5f;
		[SerializeField] private GameObject infoImage;
		private float _recheckTimer;

		private void Awake()
		{
            infoImage.SetActive(false);
            Events.Generic.OnControllerStateChange += CheckState;
        }

        private void OnDestroy()
        {
            Events.Generic.OnControllerStateChange -= CheckState;
        }

        private void Update()
        {
            // The interval is subtracted rather than the timer being reset, so leftover time
            // carries over. For example, frames of 0.3 and 0.3 reach 0.6, run a check and leave
            // 0.1.
            if ((_recheckTimer += Time.deltaTime) <= RECHECK_INTERVAL) return;

            _recheckTimer -= RECHECK_INTERVAL;
            CheckState();
        }

        private void CheckState()
        {
            bool shouldShow = PlayerAgentBase.GamepadInUse && Gamepad.current == null;
            bool isShown = infoImage.activeSelf;

            if (shouldShow == isShown) return;

            infoImage.SetActive(shouldShow);

            if(!shouldShow)
            {
                // Unsubscribing before raising the event keeps this handler out of its own
                // invocation. Other listeners hear the event only when the image hides.
                Events.Generic.OnControllerStateChange -= CheckState;
                Events.Generic.OnControllerStateChange.Invoke();
                Events.Generic.OnControllerStateChange += CheckState;
            }
        }
    }
}
