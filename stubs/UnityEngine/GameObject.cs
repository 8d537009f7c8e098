// Stand-in for the Unity engine's GameObject: components, activation, layers and lookup.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        /// <summary>
        /// Any int is accepted as a layer here, while Unity only allows layers 0 to 31.
        /// </summary>
        internal static readonly List<GameObject> All = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        bool active = true;

        public int layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            All.Add(this);
            Transform t = new Transform();
            t.gameObject = this;
            components.Add(t);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type type in components) AddComponent(type);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !active) return false;
                Transform p = transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (value == active) return;
            List<MonoBehaviour> before = LiveBehavioursInTree();
            active = value;
            List<MonoBehaviour> after = LiveBehavioursInTree();
            foreach (MonoBehaviour mb in before)
            {
                if (!after.Contains(mb)) mb.Call("OnDisable");
            }
            foreach (MonoBehaviour mb in after)
            {
                if (before.Contains(mb)) continue;
                mb.AwakeOnce();
                mb.Call("OnEnable");
            }
        }

        List<MonoBehaviour> LiveBehavioursInTree()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (MonoBehaviour mb in GetComponentsInChildren<MonoBehaviour>(true))
            {
                if (mb.isActiveAndEnabled) list.Add(mb);
            }
            return list;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            // Only the first type named by each RequireComponent is added here, while Unity also
            // adds the second and third types the attribute can name.
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb && activeInHierarchy)
            {
                mb.AwakeOnce();
                if (mb.enabled && !mb.destroyed) mb.Call("OnEnable");
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t) return t;
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t) list.Add(t);
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            CollectInChildren(list, includeInactive);
            return list.ToArray();
        }

        void CollectInChildren<T>(List<T> list, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in components)
            {
                if (c is T t) list.Add(t);
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.CollectInChildren(list, includeInactive);
            }
        }

        /// <summary>The active object of that name; a name with '/' is a path from a root object.</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                string[] parts = path.Split('/');
                foreach (GameObject root in All)
                {
                    if (root.destroyed || root.transform.parent != null || root.name != parts[0]) continue;
                    Transform t = parts.Length == 1 ? root.transform : root.transform.Find(path.Substring(parts[0].Length + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in All)
            {
                if (go.name == name && go.activeInHierarchy) return go;
            }
            return null;
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyNow();
            bool wasActive = activeInHierarchy;
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour mb)
                {
                    if (wasActive && mb.enabled) mb.Call("OnDisable");
                    if (mb.awoken) mb.Call("OnDestroy");
                }
                c.destroyed = true;
            }
            if (transform.parent != null) transform.parent.children.Remove(transform);
            destroyed = true;
            All.Remove(this);
        }

        protected override Object CloneObject()
        {
            GameObject copy = new GameObject(name);
            copy.layer = layer;
            copy.active = false;
            copy.wasActiveBeforeClone = active;
            Transform t = transform, ct = copy.transform;
            ct.localPosition = t.localPosition;
            ct.localRotation = t.localRotation;
            ct.localScale = t.localScale;
            foreach (Component c in components)
            {
                if (c is Transform) continue;
                Component cc = c.CloneComponent();
                cc.gameObject = copy;
                copy.components.Add(cc);
            }
            foreach (Transform child in t.children)
            {
                GameObject cchild = (GameObject)child.gameObject.CloneObject();
                cchild.transform.SetParent(ct, false);
                cchild.active = cchild.wasActiveBeforeClone;
            }
            return copy;
        }

        bool wasActiveBeforeClone;

        /// <summary>Activates a fresh copy, so its behaviours get Awake and OnEnable.</summary>
        internal void ActivateClone()
        {
            foreach (MonoBehaviour mb in GetComponentsInChildren<MonoBehaviour>(true))
            {
                mb.awoken = false;
                mb.started = false;
            }
            SetActive(wasActiveBeforeClone);
        }
    }
}
