using System;

namespace Base
{
    /// <summary>
    /// The notice or prompt a caller issues through Events.Generic.Communicate.OnIssue: its
    /// parameters, and what runs when the notice is clicked.
    /// </summary>
    public class CommunicateCallback : ICommunicateCallback
    {
        private readonly Action<string> onCallback;

        public CallbackParam Param { get; }

        public CommunicateCallback(CallbackParam param, Action<string> onCallback = null)
        {
            Param = param;
            this.onCallback = onCallback;
        }

        public void OnCallback(string marker)
        {
            onCallback?.Invoke(marker);
        }
    }
}
