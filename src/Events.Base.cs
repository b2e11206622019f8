using System;
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    /// <summary>
    /// Static hub for every event group; each group is created lazily on first access, so nothing
    /// here needs scene setup or ordering.
    /// </summary>
    public static class Events
    {
        /// <summary>
        /// Contains logging flag.
        /// </summary>
        public static bool Log = false;

        /// <summary>
        /// Declared but not read or written anywhere.
        /// </summary>
        private static Dictionary<string, EventBase> _textEvents;

        private static SceneEvents _scene;
        public static SceneEvents Scene
        {
            get
            {
                // Lazy creation is not locked; call from the main thread only, or two threads may
                // each build a separate instance and subscriptions made on the losing one are
                // lost.
                if (_scene == null)
                {
                    _scene = new SceneEvents();
                }
                return _scene;
            }
        }

        private static GenericEvents _generic;
        public static GenericEvents Generic
        {
            get
            {
                if (_generic == null)
                {
                    _generic = new GenericEvents();
                }
                return _generic;
            }
        }

        private static SoundEvents _sound;
        public static SoundEvents Sound
        {
            get
            {
                if (_sound == null)
                {
                    _sound = new SoundEvents();
                }
                return _sound;
            }
        }

        /// <summary>
        /// Base for event groups; the per-group Log flag is not read by any event,
        /// so only Events.Log and EventBase.Log switch logging on.
        /// </summary>
        public abstract class EventsHolder
        {
            public bool Log = false;
        }

        /// <summary>
        /// Base class for events.
        /// </summary>
        public abstract class EventBase
        {
            /// <summary>
            /// Contains logging flag.
            /// </summary>
            public static bool Log = false;

            /// <summary>
            /// Action list inside base event.
            /// </summary>
            private List<Action> _eventBase = new List<Action>(50);

            /// <summary>
            /// Action list reference self event.
            /// </summary>
            protected List<Action<EventBase>> _eventSelf = new List<Action<EventBase>>(50);

            /// <summary>
            /// Helper buffor storage for events.
            /// </summary>
            private List<Action> _buffor = new List<Action>(50);

            /// <summary>
            /// Helper buffor storage for self events.
            /// </summary>
            private List<Action<EventBase>> _bufforSelf = new List<Action<EventBase>>(50);


            /// <summary>
            /// Subscribes new subscriber.
            /// </summary>
            /// <param name="subscriber">New subscriber.</param>
            public void Subscribe(Action subscriber)
            {
                _eventBase.Add(subscriber);
            }

            /// <summary>
            /// Unsubscribes subscriber.
            /// </summary>
            /// <param name="subscriber">Subscriber to be removed.</param>
            public void Unsubscribe(Action subscriber)
            {
                _eventBase.Remove(subscriber);
            }

            /// <summary>
            /// Subscribes new self subscriber.
            /// </summary>
            /// <param name="subscriber">New subscriber.</param>
            public void SubscribeSelf(Action<EventBase> subscriber)
            {
                _eventSelf.Add(subscriber);
            }

            /// <summary>
            /// Unsubscribes self subscriber.
            /// </summary>
            /// <param name="subscriber">Subscriber to be removed.</param>
            public void UnsubscribeSelf(Action<EventBase> subscriber)
            {
                _eventSelf.Remove(subscriber);
            }

            /// <summary>
            /// Allows easy subscriber additions.
            /// </summary>
            /// <param name="e">Event to be subscribed to.</param>
            /// <param name="subscriber">New subscriber.</param>
            /// <returns></returns>
            public static EventBase operator +(EventBase e, Action subscriber)
            {
                e.Subscribe(subscriber);
                return e;
            }

            /// <summary>
            /// Allows easy subscriber removals.
            /// </summary>
            /// <param name="e">Event to be unsubscribed from.</param>
            /// <param name="subscriber">Subscriber to be removed.</param>
            /// <returns></returns>
            public static EventBase operator -(EventBase e, Action subscriber)
            {
                e.Unsubscribe(subscriber);
                return e;
            }


            protected bool HasEventSelf => _eventSelf.Count > 0;


            /// <summary>
            /// Invokes base events.
            /// </summary>
            protected void InvokeBase()
            {
                // Early return avoids touching the buffer when nobody is subscribed, the common
                // case for most events.
                if (_eventBase.Count == 0)
                {
                    return;
                }

                // Subscribers are copied first, so a handler that subscribes or unsubscribes
                // during dispatch changes the live list, not the one being walked; a handler added
                // mid-dispatch runs from the next invoke on. Each invoke walks only the part it
                // appended, so an invoke from inside a handler leaves the outer part as it is.
                int start = _buffor.Count;
                _buffor.AddRange(_eventBase);

                try
                {
                    for (int i = start; i < _buffor.Count; ++i)
                    {
                        _buffor[i].Invoke();
                    }
                }
                finally
                {
                    // Its part is removed even when a handler throws; removing keeps the capacity
                    // of 50, so repeated invokes do not allocate.
                    _buffor.RemoveRange(start, _buffor.Count - start);
                }
            }

            /// <summary>
            /// Invokes self events.
            /// </summary>
            protected void InvokeSelf()
            {
                if (!HasEventSelf)
                {
                    return;
                }

                // Same snapshot rule as the base list, re-entry and exceptions included.
                int start = _bufforSelf.Count;
                _bufforSelf.AddRange(_eventSelf);

                try
                {
                    for (int i = start; i < _bufforSelf.Count; ++i)
                    {
                        // Self subscribers receive the event object itself; typed events expose
                        // their arguments through lastParam fields only while this loop runs.
                        _bufforSelf[i].Invoke(this);
                    }
                }
                finally
                {
                    _bufforSelf.RemoveRange(start, _bufforSelf.Count - start);
                }
            }
        }

        /// <summary>
        /// Base event.
        /// </summary>
        public class Event : EventBase
        {
            /// <summary>
            /// Invokes event.
            /// </summary>
            public void Invoke()
            {
                // Either the class-wide EventBase.Log or the global Events.Log turns on tracing
                // for every event.
                if (Log || Events.Log)
                {
                    DebugLog();
                }

                // Order is fixed: plain subscribers first, then self subscribers.
                InvokeBase();
                InvokeSelf();
            }

            /// <summary>
            /// Allows easy subscriber additions.
            /// </summary>
            /// <param name="e">Event to be subscribed to.</param>
            /// <param name="subscriber">New subscriber.</param>
            /// <returns></returns>
            public static Event operator +(Event e, Action subscriber)
            {
                e.Subscribe(subscriber);
                return e;
            }

            /// <summary>
            /// Allows easy subscriber removals.
            /// </summary>
            /// <param name="e">Event to be unsubscribed from.</param>
            /// <param name="subscriber">Subscriber to be removed.</param>
            /// <returns></returns>
            public static Event operator -(Event e, Action subscriber)
            {
                e.Unsubscribe(subscriber);
                return e;
            }


            /// <summary>
            /// Virtual so a derived event can log more than its type name.
            /// </summary>
            protected virtual void DebugLog() => Debug.Log($"Invoking event {GetType().Name}.");
        }

        /// <summary>
        /// Event with single parameter.
        /// </summary>
        /// <typeparam name="T">First parameter type.</typeparam>
        public class Event<T> : EventBase
        {
            /// <summary>
            /// Event dictionary containing event for specific object instances.
            /// </summary>
            private Dictionary<T, List<Action<T>>> _perInstanceEvents;

            /// <summary>
            /// Pool for list reuse.
            /// </summary>
            private Stack<List<Action<T>>> _eventsPool;

            /// <summary>
            /// Action list reference self event.
            /// </summary>
            private List<Action<T>> _event = new List<Action<T>>(50);

            /// <summary>
            /// Helper buffor storage for events.
            /// </summary>
            private List<Action<T>> _buffor = new List<Action<T>>(50);

            /// <summary>
            /// Stores last parameter.
            /// </summary>
            public T lastParam { get; private set; }

            /// <summary>
            /// Cached once because it never changes for a closed generic type; it lets Invoke skip
            /// the null check for value types other than nullable ones.
            /// </summary>
            private bool isStruct;


            public Event()
            {
                _perInstanceEvents = new Dictionary<T, List<Action<T>>>();
                _eventsPool = new Stack<List<Action<T>>>();

                // For a value-type T, args can never be null, so per-instance lookup always runs;
                // a nullable T can be null, so it is checked like a reference type.
                isStruct = typeof(T).IsValueType && Nullable.GetUnderlyingType(typeof(T)) == null;
            }


            /// <summary>
            /// Subscribes new self subscriber.
            /// </summary>
            /// <param name="subscriber">New subscriber.</param>
            public void Subscribe(Action<T> subscriber)
            {
                _event.Add(subscriber);
            }

            /// <summary>
            /// Unsubscribes self subscriber.
            /// </summary>
            /// <param name="subscriber">Subscriber to be removed.</param>
            public void Unsubscribe(Action<T> subscriber)
            {
                _event.Remove(subscriber);
            }
            /// <summary>
            /// Subscribes new instance subscriber.
            /// </summary>
            /// <param name="instance">Instance to add subscriber to.</param>
            /// <param name="subscriber">New subscriber.</param>
            public void Subscribe(T instance, Action<T> subscriber)
            {
                // Instance lists are keyed by T's equality, so two equal values share one list. A
                // null instance of a reference type throws here from Dictionary.
                if (!_perInstanceEvents.TryGetValue(instance, out List<Action<T>> events))
                {
                    // Emptied lists are reused from the pool to avoid allocating one per newly
                    // watched instance.
                    if (_eventsPool.Count > 0)
                    {
                        events = _eventsPool.Pop();
                    }
                    else
                    {
                        events = new List<Action<T>>();
                    }
                    _perInstanceEvents[instance] = events;
                }
                events.Add(subscriber);
            }

            /// <summary>
            /// Unsubscribes instance subscriber.
            /// </summary>
            /// <param name="instance">Instance to remove subscriber from.</param>
            /// <param name="subscriber">Subscriber to be removed.</param>
            public void Unsubscribe(T instance, Action<T> subscriber)
            {
                if (_perInstanceEvents.TryGetValue(instance, out List<Action<T>> events))
                {
                    // Removes only the first matching delegate; a subscriber added twice must be
                    // removed twice.
                    events.Remove(subscriber);
                    // The key is dropped once its list is empty, so the dictionary holds only
                    // instances that still have listeners.
                    if (events.Count == 0)
                    {
                        _perInstanceEvents.Remove(instance);
                        _eventsPool.Push(events);
                    }
                }
            }


            /// <summary>
            /// Allows easy self subscriber additions.
            /// </summary>
            /// <param name="e">Event to be subscribed to.</param>
            /// <param name="subscriber">New subscriber.</param>
            /// <returns></returns>
            public static Event<T> operator +(Event<T> e, Action<T> subscriber)
            {
                e.Subscribe(subscriber);
                return e;
            }

            /// <summary>
            /// Allows easy self subscriber removals.
            /// </summary>
            /// <param name="e">Event to be unsubscribed from.</param>
            /// <param name="subscriber">Subscriber to be removed.</param>
            /// <returns></returns>
            public static Event<T> operator -(Event<T> e, Action<T> subscriber)
            {
                e.Unsubscribe(subscriber);
                return e;
            }


            /// <summary>
            /// Invokes event.
            /// </summary>
            /// <param name="args">Arguments to be sent.</param>
            public void Invoke(T args)
            {
                if (Log || Events.Log)
                {
                    DebugLog(args);
                }

                // Dispatch order: typed subscribers, then parameterless base subscribers, then
                // self subscribers, then subscribers bound to the instance equal to args.
                if (_event.Count > 0)
                {
                    // Snapshot so handlers may change subscriptions during dispatch; like the base
                    // buffers, each invoke walks and removes only its own part.
                    int start = _buffor.Count;
                    _buffor.AddRange(_event);
                    try
                    {
                        for (int i = start; i < _buffor.Count; ++i)
                        {
                            _buffor[i].Invoke(args);
                        }
                    }
                    finally
                    {
                        _buffor.RemoveRange(start, _buffor.Count - start);
                    }
                }

                InvokeBase();

                // Self subscribers read lastParam during this call; it is reset to default
                // afterwards.
                OnInvokeSelf(args);

                // A null reference argument would throw in the dictionary lookup, so per-instance
                // subscribers are skipped for null.
                if (!isStruct && args == null)
                {
                    return;
                }
                List<Action<T>> events;
                if (_perInstanceEvents.TryGetValue(args, out events))
                {
                    // Walked from a snapshot like the other lists, so a handler that unsubscribes
                    // itself skips no other; if the list empties it goes back to the pool.
                    int start = _buffor.Count;
                    _buffor.AddRange(events);
                    try
                    {
                        for (int i = start; i < _buffor.Count; ++i)
                        {
                            _buffor[i].Invoke(args);
                        }
                    }
                    finally
                    {
                        _buffor.RemoveRange(start, _buffor.Count - start);
                    }
                }
            }


            protected virtual void DebugLog(T args) => Debug.Log($"Invoking event {GetType().Name} with args {args}.");

            private void OnInvokeSelf(T args)
            {
                if (!HasEventSelf)
                {
                    return;
                }

                // lastParam is only meaningful while InvokeSelf runs; it is set only when self
                // subscribers exist.
                lastParam = args;
                InvokeSelf();
                // Resetting to default drops the reference so the last argument is not kept alive
                // by the event.
                lastParam = default(T);
            }
        }

        /// <summary>
        /// Event with two parameters.
        /// </summary>
        /// <typeparam name="T1">First parameter type.</typeparam>
        /// <typeparam name="T2">Second parameter type.</typeparam>
        public class Event<T1, T2> : EventBase
        {
            /// <summary>
            /// Event dictionary containing event for specific object instances.
            /// </summary>
            private Dictionary<T1, List<Action<T1, T2>>> _perInstanceEvents;

            /// <summary>
            /// Pool for list reuse.
            /// </summary>
            private Stack<List<Action<T1, T2>>> _eventsPool;

            /// <summary>
            /// Action list reference self event.
            /// </summary>
            private List<Action<T1, T2>> _event = new List<Action<T1, T2>>(50);

            /// <summary>
            /// Helper buffor storage for events.
            /// </summary>
            private List<Action<T1, T2>> _buffor = new List<Action<T1, T2>>(50);

            /// <summary>
            /// Stores last parameter.
            /// </summary>
            public T1 lastParam1 { get; private set; }

            /// <summary>
            /// Stores last parameter.
            /// </summary>
            public T2 lastParam2 { get; private set; }

            private bool isStruct;


            public Event()
            {
                _perInstanceEvents = new Dictionary<T1, List<Action<T1, T2>>>();
                _eventsPool = new Stack<List<Action<T1, T2>>>();

                // Only the first argument is used as the per-instance key, so only its type
                // decides whether the null check applies.
                isStruct = typeof(T1).IsValueType && Nullable.GetUnderlyingType(typeof(T1)) == null;
            }


            /// <summary>
            /// Subscribes new self subscriber.
            /// </summary>
            /// <param name="subscriber">New subscriber.</param>
            public void Subscribe(Action<T1, T2> subscriber)
            {
                _event.Add(subscriber);
            }

            /// <summary>
            /// Unsubscribes self subscriber.
            /// </summary>
            /// <param name="subscriber">Subscriber to be removed.</param>
            public void Unsubscribe(Action<T1, T2> subscriber)
            {
                _event.Remove(subscriber);
            }

            /// <summary>
            /// Subscribes new instance subscriber.
            /// </summary>
            /// <param name="instance">Instance to add subscriber to.</param>
            /// <param name="subscriber">New subscriber.</param>
            public void Subscribe(T1 instance, Action<T1, T2> subscriber)
            {
                if (!_perInstanceEvents.TryGetValue(instance, out List<Action<T1, T2>> events))
                {
                    if (_eventsPool.Count > 0)
                    {
                        events = _eventsPool.Pop();
                    }
                    else
                    {
                        events = new List<Action<T1, T2>>();
                    }
                    _perInstanceEvents[instance] = events;
                }
                events.Add(subscriber);
            }

            /// <summary>
            /// Unsubscribes instance subscriber.
            /// </summary>
            /// <param name="instance">Instance to remove subscriber from.</param>
            /// <param name="subscriber">Subscriber to be removed.</param>
            public void Unsubscribe(T1 instance, Action<T1, T2> subscriber)
            {
                if (_perInstanceEvents.TryGetValue(instance, out List<Action<T1, T2>> events))
                {
                    events.Remove(subscriber);
                    if (events.Count == 0)
                    {
                        _perInstanceEvents.Remove(instance);
                        _eventsPool.Push(events);
                    }
                }
            }


            /// <summary>
            /// Allows easy self subscriber additions.
            /// </summary>
            /// <param name="e">Event to be subscribed to.</param>
            /// <param name="subscriber">New subscriber.</param>
            /// <returns></returns>
            public static Event<T1, T2> operator +(Event<T1, T2> e, Action<T1, T2> subscriber)
            {
                e.Subscribe(subscriber);
                return e;
            }

            /// <summary>
            /// Allows easy self subscriber removals.
            /// </summary>
            /// <param name="e">Event to be unsubscribed from.</param>
            /// <param name="subscriber">Subscriber to be removed.</param>
            /// <returns></returns>
            public static Event<T1, T2> operator -(Event<T1, T2> e, Action<T1, T2> subscriber)
            {
                e.Unsubscribe(subscriber);
                return e;
            }


            /// <summary>
            /// Invokes event.
            /// </summary>
            /// <param name="args1">First argument.</param>
            /// <param name="args2">Second argument.</param>
            public void Invoke(T1 args1, T2 args2)
            {
                if (Log || Events.Log)
                {
                    DebugLog(args1, args2);
                }

                if (_event.Count > 0)
                {
                    int start = _buffor.Count;
                    _buffor.AddRange(_event);
                    try
                    {
                        for (int i = start; i < _buffor.Count; ++i)
                        {
                            _buffor[i].Invoke(args1, args2);
                        }
                    }
                    finally
                    {
                        _buffor.RemoveRange(start, _buffor.Count - start);
                    }
                }

                InvokeBase();

                OnInvokeSelf(args1, args2);

                // Per-instance dispatch matches on args1 alone; args2 is just passed along.
                if (!isStruct && args1 == null)
                {
                    return;
                }
                List<Action<T1, T2>> events;
                if (_perInstanceEvents.TryGetValue(args1, out events))
                {
                    int start = _buffor.Count;
                    _buffor.AddRange(events);
                    try
                    {
                        for (int i = start; i < _buffor.Count; ++i)
                        {
                            _buffor[i].Invoke(args1, args2);
                        }
                    }
                    finally
                    {
                        _buffor.RemoveRange(start, _buffor.Count - start);
                    }
                }
            }


            protected virtual void DebugLog(T1 args1, T2 args2) => Debug.Log($"Invoking event {GetType().Name} with args {args1}, {args2}.");

            private void OnInvokeSelf(T1 args1, T2 args2)
            {
                if (!HasEventSelf)
                {
                    return;
                }

                // Both values stay readable by self subscribers only during InvokeSelf.
                lastParam1 = args1;
                lastParam2 = args2;
                InvokeSelf();
                lastParam1 = default(T1);
                lastParam2 = default(T2);
            }
        }

        /// <summary>
        /// Event with three parameters.
        /// </summary>
        /// <typeparam name="T1">First parameter type.</typeparam>
        /// <typeparam name="T2">Second parameter type.</typeparam>
        /// <typeparam name="T3">Third parameter type.</typeparam>
        public class Event<T1, T2, T3> : EventBase
        {
            /// <summary>
            /// Event dictionary containing event for specific object instances.
            /// </summary>
            private Dictionary<T1, List<Action<T1, T2, T3>>> _perInstanceEvents;

            /// <summary>
            /// Pool for list reuse.
            /// </summary>
            private Stack<List<Action<T1, T2, T3>>> _eventsPool;

            /// <summary>
            /// Action list reference self event.
            /// </summary>
            private List<Action<T1, T2, T3>> _event = new List<Action<T1, T2, T3>>(50);

            /// <summary>
            /// Helper buffor storage for events.
            /// </summary>
            private List<Action<T1, T2, T3>> _buffor = new List<Action<T1, T2, T3>>(50);

            /// <summary>
            /// Stores last parameter.
            /// </summary>
            public T1 lastParam1 { get; private set; }

            /// <summary>
            /// Stores last parameter.
            /// </summary>
            public T2 lastParam2 { get; private set; }

            /// <summary>
            /// Stores last parameter.
            /// </summary>
            public T3 lastParam3 { get; private set; }

            private bool isStruct;


            public Event()
            {
                _perInstanceEvents = new Dictionary<T1, List<Action<T1, T2, T3>>>();
                _eventsPool = new Stack<List<Action<T1, T2, T3>>>();

                // The first argument is the instance key, as in the two-parameter event.
                isStruct = typeof(T1).IsValueType && Nullable.GetUnderlyingType(typeof(T1)) == null;
            }


            /// <summary>
            /// Subscribes new self subscriber.
            /// </summary>
            /// <param name="subscriber">New subscriber.</param>
            public void Subscribe(Action<T1, T2, T3> subscriber)
            {
                _event.Add(subscriber);
            }

            /// <summary>
            /// Unsubscribes self subscriber.
            /// </summary>
            /// <param name="subscriber">Subscriber to be removed.</param>
            public void Unsubscribe(Action<T1, T2, T3> subscriber)
            {
                _event.Remove(subscriber);
            }

            /// <summary>
            /// Subscribes new instance subscriber.
            /// </summary>
            /// <param name="instance">Instance to add subscriber to.</param>
            /// <param name="subscriber">New subscriber.</param>
            public void Subscribe(T1 instance, Action<T1, T2, T3> subscriber)
            {
                if (!_perInstanceEvents.TryGetValue(instance, out List<Action<T1, T2, T3>> events))
                {
                    if (_eventsPool.Count > 0)
                    {
                        events = _eventsPool.Pop();
                    }
                    else
                    {
                        events = new List<Action<T1, T2, T3>>();
                    }
                    _perInstanceEvents[instance] = events;
                }
                events.Add(subscriber);
            }

            /// <summary>
            /// Unsubscribes instance subscriber.
            /// </summary>
            /// <param name="instance">Instance to remove subscriber from.</param>
            /// <param name="subscriber">Subscriber to be removed.</param>
            public void Unsubscribe(T1 instance, Action<T1, T2, T3> subscriber)
            {
                if (_perInstanceEvents.TryGetValue(instance, out List<Action<T1, T2, T3>> events))
                {
                    events.Remove(subscriber);
                    if (events.Count == 0)
                    {
                        _perInstanceEvents.Remove(instance);
                        _eventsPool.Push(events);
                    }
                }
            }


            /// <summary>
            /// Allows easy self subscriber additions.
            /// </summary>
            /// <param name="e">Event to be subscribed to.</param>
            /// <param name="subscriber">New subscriber.</param>
            /// <returns></returns>
            public static Event<T1, T2, T3> operator +(Event<T1, T2, T3> e, Action<T1, T2, T3> subscriber)
            {
                e.Subscribe(subscriber);
                return e;
            }

            /// <summary>
            /// Allows easy self subscriber removals.
            /// </summary>
            /// <param name="e">Event to be unsubscribed from.</param>
            /// <param name="subscriber">Subscriber to be removed.</param>
            /// <returns></returns>
            public static Event<T1, T2, T3> operator -(Event<T1, T2, T3> e, Action<T1, T2, T3> subscriber)
            {
                e.Unsubscribe(subscriber);
                return e;
            }


            /// <summary>
            /// Invokes event.
            /// </summary>
            /// <param name="args1">First argument.</param>
            /// <param name="args2">Second argument.</param>
            /// <param name="args3">Third argument.</param>
            public void Invoke(T1 args1, T2 args2, T3 args3)
            {
                if (Log || Events.Log)
                {
                    DebugLog(args1, args2, args3);
                }

                if (_event.Count > 0)
                {
                    int start = _buffor.Count;
                    _buffor.AddRange(_event);
                    try
                    {
                        for (int i = start; i < _buffor.Count; ++i)
                        {
                            _buffor[i].Invoke(args1, args2, args3);
                        }
                    }
                    finally
                    {
                        _buffor.RemoveRange(start, _buffor.Count - start);
                    }
                }

                InvokeBase();

                OnInvokeSelf(args1, args2, args3);

                // Null first argument skips only the per-instance subscribers; every other group
                // has already run.
                if (!isStruct && args1 == null)
                {
                    return;
                }
                List<Action<T1, T2, T3>> events;
                if (_perInstanceEvents.TryGetValue(args1, out events))
                {
                    int start = _buffor.Count;
                    _buffor.AddRange(events);
                    try
                    {
                        for (int i = start; i < _buffor.Count; ++i)
                        {
                            _buffor[i].Invoke(args1, args2, args3);
                        }
                    }
                    finally
                    {
                        _buffor.RemoveRange(start, _buffor.Count - start);
                    }
                }
            }


            protected virtual void DebugLog(T1 args1, T2 args2, T3 args3) => Debug.Log($"Invoking event {GetType().Name} with args {args1}, {args2}, {args3}.");
            
            private void OnInvokeSelf(T1 args1, T2 args2, T3 args3)
            {
                if (!HasEventSelf)
                {
                    return;
                }

                // All three values are cleared right after the self subscribers run.
                lastParam1 = args1;
                lastParam2 = args2;
                lastParam3 = args3;
                InvokeSelf();
                lastParam1 = default(T1);
                lastParam2 = default(T2);
                lastParam3 = default(T3);
            }
        }

        /// <summary>
        /// Event with four parameters.
        /// </summary>
        /// <typeparam name="T1">First parameter type.</typeparam>
        /// <typeparam name="T2">Second parameter type.</typeparam>
        /// <typeparam name="T3">Third parameter type.</typeparam>
        /// <typeparam name="T4">Fourth parameter type.</typeparam>
        public class Event<T1, T2, T3, T4> : EventBase
        {
            /// <summary>
            /// Event dictionary containing event for specific object instances.
            /// </summary>
            private Dictionary<T1, List<Action<T1, T2, T3, T4>>> _perInstanceEvents;

            /// <summary>
            /// Pool for list reuse.
            /// </summary>
            private Stack<List<Action<T1, T2, T3, T4>>> _eventsPool;

            /// <summary>
            /// Action list reference self event.
            /// </summary>
            private List<Action<T1, T2, T3, T4>> _event = new List<Action<T1, T2, T3, T4>>(50);

            /// <summary>
            /// Helper buffor storage for events.
            /// </summary>
            private List<Action<T1, T2, T3, T4>> _buffor = new List<Action<T1, T2, T3, T4>>(50);

            /// <summary>
            /// Stores last parameter.
            /// </summary>
            public T1 lastParam1 { get; private set; }

            /// <summary>
            /// Stores last parameter.
            /// </summary>
            public T2 lastParam2 { get; private set; }

            /// <summary>
            /// Stores last parameter.
            /// </summary>
            public T3 lastParam3 { get; private set; }

            /// <summary>
            /// Stores last parameter.
            /// </summary>
            public T4 lastParam4 { get; private set; }

            private bool isStruct;


            public Event()
            {
                _perInstanceEvents = new Dictionary<T1, List<Action<T1, T2, T3, T4>>>();
                _eventsPool = new Stack<List<Action<T1, T2, T3, T4>>>();

                // The first argument is the instance key, as in the other typed events.
                isStruct = typeof(T1).IsValueType && Nullable.GetUnderlyingType(typeof(T1)) == null;
            }


            /// <summary>
            /// Subscribes new self subscriber.
            /// </summary>
            /// <param name="subscriber">New subscriber.</param>
            public void Subscribe(Action<T1, T2, T3, T4> subscriber)
            {
                _event.Add(subscriber);
            }

            /// <summary>
            /// Unsubscribes self subscriber.
            /// </summary>
            /// <param name="subscriber">Subscriber to be removed.</param>
            public void Unsubscribe(Action<T1, T2, T3, T4> subscriber)
            {
                _event.Remove(subscriber);
            }

            /// <summary>
            /// Subscribes new instance subscriber.
            /// </summary>
            /// <param name="instance">Instance to add subscriber to.</param>
            /// <param name="subscriber">New subscriber.</param>
            public void Subscribe(T1 instance, Action<T1, T2, T3, T4> subscriber)
            {
                if (!_perInstanceEvents.TryGetValue(instance, out List<Action<T1, T2, T3, T4>> events))
                {
                    if (_eventsPool.Count > 0)
                    {
                        events = _eventsPool.Pop();
                    }
                    else
                    {
                        events = new List<Action<T1, T2, T3, T4>>();
                    }
                    _perInstanceEvents[instance] = events;
                }
                events.Add(subscriber);
            }

            /// <summary>
            /// Unsubscribes instance subscriber.
            /// </summary>
            /// <param name="instance">Instance to remove subscriber from.</param>
            /// <param name="subscriber">Subscriber to be removed.</param>
            public void Unsubscribe(T1 instance, Action<T1, T2, T3, T4> subscriber)
            {
                if (_perInstanceEvents.TryGetValue(instance, out List<Action<T1, T2, T3, T4>> events))
                {
                    events.Remove(subscriber);
                    if (events.Count == 0)
                    {
                        _perInstanceEvents.Remove(instance);
                        _eventsPool.Push(events);
                    }
                }
            }


            /// <summary>
            /// Allows easy self subscriber additions.
            /// </summary>
            /// <param name="e">Event to be subscribed to.</param>
            /// <param name="subscriber">New subscriber.</param>
            /// <returns></returns>
            public static Event<T1, T2, T3, T4> operator +(Event<T1, T2, T3, T4> e, Action<T1, T2, T3, T4> subscriber)
            {
                e.Subscribe(subscriber);
                return e;
            }

            /// <summary>
            /// Allows easy self subscriber removals.
            /// </summary>
            /// <param name="e">Event to be unsubscribed from.</param>
            /// <param name="subscriber">Subscriber to be removed.</param>
            /// <returns></returns>
            public static Event<T1, T2, T3, T4> operator -(Event<T1, T2, T3, T4> e, Action<T1, T2, T3, T4> subscriber)
            {
                e.Unsubscribe(subscriber);
                return e;
            }


            /// <summary>
            /// Invokes event.
            /// </summary>
            /// <param name="args1">First argument.</param>
            /// <param name="args2">Second argument.</param>
            /// <param name="args3">Third argument.</param>
            /// <param name="args4">Fourth argument.</param>
            public void Invoke(T1 args1, T2 args2, T3 args3, T4 args4)
            {
                if (Log || Events.Log)
                {
                    DebugLog(args1, args2, args3, args4);
                }

                if (_event.Count > 0)
                {
                    int start = _buffor.Count;
                    _buffor.AddRange(_event);
                    try
                    {
                        for (int i = start; i < _buffor.Count; ++i)
                        {
                            _buffor[i].Invoke(args1, args2, args3, args4);
                        }
                    }
                    finally
                    {
                        _buffor.RemoveRange(start, _buffor.Count - start);
                    }
                }

                InvokeBase();

                OnInvokeSelf(args1, args2, args3, args4);

                // Per-instance dispatch is keyed on args1 only.
                if (!isStruct && args1 == null)
                {
                    return;
                }
                List<Action<T1, T2, T3, T4>> events;
                if (_perInstanceEvents.TryGetValue(args1, out events))
                {
                    int start = _buffor.Count;
                    _buffor.AddRange(events);
                    try
                    {
                        for (int i = start; i < _buffor.Count; ++i)
                        {
                            _buffor[i].Invoke(args1, args2, args3, args4);
                        }
                    }
                    finally
                    {
                        _buffor.RemoveRange(start, _buffor.Count - start);
                    }
                }
            }


            protected virtual void DebugLog(T1 args1, T2 args2, T3 args3, T4 args4) => Debug.Log($"Invoking event {GetType().Name} with args {args1}, {args2}, {args3}, {args4}.");

            private void OnInvokeSelf(T1 args1, T2 args2, T3 args3, T4 args4)
            {
                if (!HasEventSelf)
                {
                    return;
                }

                // All four values are readable by self subscribers only during InvokeSelf and are
                // cleared after.
                lastParam1 = args1;
                lastParam2 = args2;
                lastParam3 = args3;
                lastParam4 = args4;
                InvokeSelf();
                lastParam1 = default(T1);
                lastParam2 = default(T2);
                lastParam3 = default(T3);
                lastParam4 = default(T4);
            }
        }
    }
}
