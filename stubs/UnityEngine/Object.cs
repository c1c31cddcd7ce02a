// Stand-in for UnityEngine.Object: names, Instantiate, Destroy at end of frame, "fake null" comparison.
using System;
using UnityEngine.Host;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_Destroyed;
        string m_Name;

        public string name
        {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName() { return m_Name; }
        internal virtual void SetName(string value) { m_Name = value; }
        internal Object CloneRaw() { return (Object)MemberwiseClone(); }

        public static Object Instantiate(Object original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            return Cloner.Clone(original);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object clone = Instantiate(original);
            GameObject go = clone as GameObject ?? (clone as Component)?.gameObject;
            if (go != null)
            {
                go.transform.position = position;
                go.transform.localRotation = rotation;
            }
            return clone;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if ((object)obj == null) return;
            Engine.QueueDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            if ((object)obj != null) Engine.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // The flag is set on any object found, unlike Unity, which works only for root objects
            // and logs a warning for a child.
            if (go != null) go.m_DontDestroy = true;
        }

        static bool IsNull(Object o) { return (object)o == null || o.m_Destroyed; }

        static bool Same(Object a, Object b)
        {
            if ((object)a == null || (object)b == null) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator ==(Object a, Object b) { return Same(a, b); }
        public static bool operator !=(Object a, Object b) { return !Same(a, b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other) { return Same(this, other as Object) && (other == null || other is Object); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
    }
}
