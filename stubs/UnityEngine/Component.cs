// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour, with the life-cycle calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject?.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }

        internal virtual Component CloneComponent() { return (Component)CloneObject(); }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (this is MonoBehaviour mb)
            {
                if (mb.isActiveAndEnabled) mb.Call("OnDisable");
                if (mb.awoken) mb.Call("OnDestroy");
            }
            gameObject?.components.Remove(this);
            destroyed = true;
        }
    }

    public partial class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (value == isEnabled) return;
                bool wasLive = isActiveAndEnabled;
                isEnabled = value;
                if (this is MonoBehaviour mb && gameObject != null && gameObject.activeInHierarchy)
                {
                    if (value && !wasLive)
                    {
                        mb.AwakeOnce();
                        mb.Call("OnEnable");
                    }
                    else if (!value && wasLive) mb.Call("OnDisable");
                }
            }
        }

        public bool isActiveAndEnabled { get { return isEnabled && !destroyed && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public partial class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> messages = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        internal bool awoken;
        internal bool started;

        internal void AwakeOnce()
        {
            if (awoken) return;
            awoken = true;
            Call("Awake");
        }

        /// <summary>Calls a life-cycle message (Awake, Start, Update ...) when the class declares it.</summary>
        internal void Call(string message)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                method = null;
                for (Type t = GetType(); t != null && t != typeof(MonoBehaviour) && method == null; t = t.BaseType)
                {
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                messages[key] = method;
            }
            if (method == null) return;
            // An exception from a message reaches the caller with its own stack trace and stops
            // whatever called it; Unity instead logs such exceptions and goes on with the other
            // objects.
            try { method.Invoke(this, null); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }
}
