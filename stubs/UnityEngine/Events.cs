// Stand-in for the game engine's API (UnityEngine.Events): only what the client calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal List<Delegate> m_listeners = new List<Delegate>();
        public void RemoveAllListeners() => m_listeners.Clear();
        // The listeners the scene set; here every listener is counted, the host's and the scripts'.
        public int GetPersistentEventCount() => m_listeners.Count;
        // A copy for a cloned object: a listener on an object of the clone's source calls that
        // object's copy (the engine's persistent listeners are retargeted so).
        internal UnityEventBase CloneEvent(Func<object, object> copyOf)
        {
            var copy = (UnityEventBase)MemberwiseClone();
            copy.m_listeners = m_listeners.ConvertAll(d =>
            {
                object target = d.Target == null ? null : copyOf(d.Target);
                return target == null || target == d.Target ? d : Delegate.CreateDelegate(d.GetType(), target, d.Method);
            });
            return copy;
        }
        // Listeners run in the order they were added.
        internal void InvokeAll(Action<Delegate> call)
        {
            foreach (var d in m_listeners.ToArray()) call(d);
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => m_listeners.Add(call);
        public void RemoveListener(UnityAction call) => m_listeners.Remove(call);
        public void Invoke() => InvokeAll(d => ((UnityAction)d)());
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => m_listeners.Add(call);
        public void RemoveListener(UnityAction<T0> call) => m_listeners.Remove(call);
        public void Invoke(T0 arg0) => InvokeAll(d => ((UnityAction<T0>)d)(arg0));
    }
}
