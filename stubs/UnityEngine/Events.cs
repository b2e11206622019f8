// Stand-in for UnityEngine.Events (Unity is not available here): a UnityEvent runs the persistent calls its
// serialized data names, then the listeners added in code.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    [Serializable]
    public class UnityEvent
    {
        [NonSerialized] UnityAction listeners;
        List<PersistentCall> persistentCalls = new List<PersistentCall>();

        public void AddListener(UnityAction call) => listeners += call;

        public void Invoke()
        {
            foreach (var call in persistentCalls) call.target.GetType().GetMethod(call.methodName, Type.EmptyTypes).Invoke(call.target, null);
            listeners?.Invoke();
        }
    }

    /// <summary>A public method without arguments on the target, as set in the inspector.</summary>
    [Serializable]
    class PersistentCall
    {
        public Object target;
        public string methodName;
    }
}
