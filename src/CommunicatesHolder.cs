/*
 * Listens for issued messages and routes each one by its Notification setting. Side notifications
 * are taken from an object pool and parented under communicateParent, prompts go to the prompt
 * center, and any other format is dropped. Nothing is shown while a save load is pending or a
 * scene is loading. The handler is attached in Awake and detached in OnDestroy, so subclasses
 * overriding either must call the base to keep the subscription balanced.
 */
using UnityEngine;

namespace Base {
    public class CommunicatesHolder : MonoBehaviour {
        [SerializeField]
        private RectTransform communicateParent;
        [SerializeField]
        private string poolDefault;
        [SerializeField]
        private string poolTimed;
        [SerializeField]
        private CommunicatePromptCenter promptCenter;

        protected virtual void Awake() {
            Events.Generic.Communicate.OnIssue += OnIssueCommunicate;
        }

        protected virtual void OnDestroy() {
            Events.Generic.Communicate.OnIssue -= OnIssueCommunicate;
        }

        private void OnIssueCommunicate(ICommunicateCallback callbackTarget) {
            if (GameSave.LoadPending || SceneLoader.IsLoadingScene) {
                return;
            }
            switch (callbackTarget.Param.Notification) {
                case CallbackParam.NotificationFormat.Notification:
                    ShowSideNotification(callbackTarget);
                    break;
                case CallbackParam.NotificationFormat.Prompt:
                    ShowPrompt(callbackTarget);
                    break;
                default:
                    break;
            }
        }

        private void ShowPrompt(ICommunicateCallback callbackTarget) {
            promptCenter.Assign(callbackTarget);
        }

        protected void ShowSideNotification(ICommunicateCallback callbackTarget) {
            if (!CommunicateInstance.CanBeSpawned(callbackTarget)) {
                return;
            }

            // The pooled object's Parent is the transform that gets moved, and it is reset after
            // reparenting so it takes its local placement under communicateParent; if no
            // CommunicateInstance is found, the object stays placed but unassigned.
            var poolable = GetCommunicateInstance(callbackTarget);
            var instanceTransform = poolable.Parent.transform;
            instanceTransform.SetParent(communicateParent);
            instanceTransform.LocalReset();

            var communicateInstance = poolable.GetComponent<CommunicateInstance>();
            if (!communicateInstance) {
                return;
            }
            communicateInstance.Assign(callbackTarget);
        }

        private PoolableObject GetCommunicateInstance(ICommunicateCallback callback) {
            string poolName;
            // A Timer of zero or below takes the default pool; any positive Timer takes the timed
            // one.
            if (callback.Param.Timer > 0) {
                poolName = poolTimed;
            }
            else {
                poolName = poolDefault;
            }
            return ObjectPool.GetFromPool(poolName);
        }
    }
}
