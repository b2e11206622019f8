/*
 * Shows prompt messages one at a time in a single text header, fading a CanvasGroup in and out.
 * Assign queues a message and starts the ShowPrompt coroutine when none is running; that coroutine
 * drains the queue and then clears current. A click stops the running coroutine and fades the
 * shown prompt out before resuming with whatever is still queued. All waits and fades use unscaled
 * time.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Base {
    public class CommunicatePromptCenter : MonoBehaviour, IPointerClickHandler {
        [SerializeField]
        private TMP_Text header;
        [SerializeField]
        private CanvasGroup canvas;
        [SerializeField]
        private float minDuration;

        [SerializeField]
        private float blendSpeed;
        private Coroutine current;
        private Queue<ICommunicateCallback> communicateQueue;
        private void Awake() {
            communicateQueue = new Queue<ICommunicateCallback>(3);
        }

        public void Assign(ICommunicateCallback communicate) {
            communicateQueue.Enqueue(communicate);

            if (current == null) {
                current = StartCoroutine(ShowPrompt());
            }
        }

        private IEnumerator ShowPrompt() {
            while (communicateQueue.Count > 0) {
                var communicate = communicateQueue.Dequeue();
                header.SetText(communicate.Param.Communicate);

                yield return BlendAlpha(1f);

                // Waiting messages shorten the current one to minDuration, while the last one
                // stays for its Timer but never less than minDuration; e.g. minDuration 2 and
                // Timer 5 give 5 seconds alone, or 2 if another is queued.
                float duration = communicateQueue.Count > 0 ? minDuration : Mathf.Max(communicate.Param.Timer, minDuration);
                yield return new WaitForSecondsRealtime(duration);
                yield return BlendAlpha(0f);
            }

            current = null;
        }

        private IEnumerator BlendAlpha(float target) {
            float delta = Time.unscaledDeltaTime;

            while (!Mathf.Approximately(canvas.alpha, target)) {
                yield return new WaitForSecondsRealtime(delta);
                delta = Time.unscaledDeltaTime;
                // Each step moves alpha by the elapsed time over blendSpeed, so blendSpeed is the
                // number of seconds a full 0-to-1 fade takes.
                canvas.alpha = Mathf.MoveTowards(canvas.alpha, target, delta / blendSpeed);
            }

            canvas.alpha = target;
        }

        private IEnumerator SkipCurrent() {
            yield return BlendAlpha(0f);

            if (communicateQueue.Count > 0) {
                current = StartCoroutine(ShowPrompt());
            }
            else {
                current = null;
            }
        }

        public void OnPointerClick(PointerEventData eventData) {
            if (current != null) {
                StopCoroutine(current);
                current = StartCoroutine(SkipCurrent());
            }
        }
    }
}
