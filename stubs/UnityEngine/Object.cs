// Stand-in for the Unity engine's Object: identity, names, destruction and instantiation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Object
    {
        static int nextInstanceId;
        int instanceId = ++nextInstanceId;
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public int GetInstanceID() { return instanceId; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object other)
        {
            if (other is Object o) return this == o;
            return other == null && destroyed;
        }

        public override int GetHashCode() { return instanceId; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        /// <summary>Destroys the object at the end of the tick, or after t seconds of game time.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj is null || obj.destroyed) return;
            EngineLoop.ScheduleDestroy(obj, Time.time + Math.Max(0f, t));
        }

        public static void DestroyImmediate(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            obj.DestroyNow();
        }

        internal virtual void DestroyNow() { destroyed = true; }

        /// <summary>The copy Instantiate makes: a component is copied with its whole GameObject.</summary>
        static Object CopyOf(Object original)
        {
            if (!(original is Component c)) return original.CloneObject();
            GameObject copy = (GameObject)c.gameObject.CloneObject();
            return copy.components[c.gameObject.components.IndexOf(c)];
        }

        /// <summary>Copies the object; a GameObject is copied with its components and children.</summary>
        protected virtual Object CloneObject()
        {
            Object copy = (Object)MemberwiseClone();
            copy.instanceId = ++nextInstanceId;
            return copy;
        }

        public static Object Instantiate(Object original)
        {
            // A null original throws NullReferenceException in this stub, because CopyOf calls
            // CloneObject on it. Unity throws ArgumentException for a null original instead. The
            // overload with a position and rotation behaves the same way as this one.
            Object copy = CopyOf(original);
            copy.name = original.name + "(Clone)";
            if (copy is GameObject go) go.ActivateClone();
            else if (copy is Component c) c.gameObject.ActivateClone();
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = CopyOf(original);
            copy.name = original.name + "(Clone)";
            GameObject go = copy as GameObject ?? (copy as Component)?.gameObject;
            if (go != null)
            {
                go.transform.position = position;
                go.transform.rotation = rotation;
                go.ActivateClone();
            }
            return copy;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] all = FindObjectsOfType<T>();
            return all.Length > 0 ? all[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in GameObject.All.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    if (c is T t && (!(c is Behaviour b) || b.enabled)) found.Add(t);
                }
                if (go is T self) found.Add(self);
            }
            return found.ToArray();
        }
    }
}
