// Stand-in for UnityEngine.GameObject: scene objects, activation, components, Find.
using System;
using System.Collections.Generic;
using UnityEngine.Host;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_IsAsset;
        internal bool m_DontDestroy;
        readonly Transform m_Transform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            m_IsAsset = asset;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            if (!asset) Engine.AddRoot(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any int is stored here, unlike Unity, which accepts only layers 0 to 31 and logs an
        /// error for any other value.
        /// </summary>
        public int layer { get; set; }
        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_IsAsset || m_Destroyed) return false;
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return true;
            }
        }

        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            bool now = activeInHierarchy;
            if (was != now) Engine.ActiveChanged(this, now);
        }

        public Collider collider { get { return GetComponent<Collider>(); } }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(string className)
        {
            Type t = TypeFinder.Find(className);
            if (t == null) { Debug.LogError("AddComponent: type '" + className + "' not found"); return null; }
            return AddComponent(t);
        }

        internal Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && activeInHierarchy) Engine.Awaken(mb);
            return c;
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (type.IsInstanceOfType(c) && !c.m_Destroyed) return c;
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
                for (Type t = c.GetType(); t != null; t = t.BaseType)
                    if (t.Name == type && !c.m_Destroyed) return c;
            return null;
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            if (!activeInHierarchy) return null;
            T found = GetComponent<T>();
            if (found != null) return found;
            foreach (Transform child in m_Transform.m_Children)
            {
                found = child.m_GameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> list = new List<T>();
            Collect(list);
            return list.ToArray();
        }

        void Collect<T>(List<T> list) where T : Component
        {
            if (!activeInHierarchy) return;
            foreach (Component c in m_Components)
                if (c is T && !c.m_Destroyed) list.Add((T)c);
            foreach (Transform child in m_Transform.m_Children) child.m_GameObject.Collect(list);
        }

        public static GameObject Find(string name)
        {
            if (name.StartsWith("/"))
            {
                string[] parts = name.Substring(1).Split('/');
                foreach (GameObject root in Engine.RootList.ToArray())
                {
                    Transform t = Transform.Match(root.m_Transform, parts, 0, true);
                    if (t != null) return t.m_GameObject;
                }
                return null;
            }
            string[] segs = name.Split('/');
            foreach (GameObject root in Engine.RootList.ToArray())
            {
                Transform t = FindAnywhere(root.m_Transform, segs);
                if (t != null) return t.m_GameObject;
            }
            return null;
        }

        static Transform FindAnywhere(Transform t, string[] segs)
        {
            if (!t.m_GameObject.activeInHierarchy) return null;
            Transform hit = Transform.Match(t, segs, 0, true);
            if (hit != null) return hit;
            foreach (Transform child in t.m_Children)
            {
                hit = FindAnywhere(child, segs);
                if (hit != null) return hit;
            }
            return null;
        }
    }
}
