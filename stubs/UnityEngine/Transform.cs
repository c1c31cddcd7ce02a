// Stand-in for UnityEngine.Transform: hierarchy, path lookup, local and world position/scale.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Host;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();

        internal Transform() { }

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        // World position: the parents' positions and scales (rotation is not modelled).
        public Vector3 position
        {
            get { return m_Parent == null ? localPosition : m_Parent.position + Mul(m_Parent.LossyScale, localPosition); }
            set { localPosition = m_Parent == null ? value : Div(value - m_Parent.position, m_Parent.LossyScale); }
        }

        internal Vector3 LossyScale { get { return m_Parent == null ? localScale : Mul(m_Parent.LossyScale, localScale); } }

        static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        static Vector3 Div(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0 ? a.x : a.x / b.x, b.y == 0 ? a.y : a.y / b.y, b.z == 0 ? a.z : a.z / b.z);
        }

        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                if ((object)value == m_Parent) return;
                for (Transform t = value; t != null; t = t.m_Parent)
                    if (t == this) { Debug.LogError("Cannot make a transform a child of itself"); return; }
                GameObject go = m_GameObject;
                bool was = go.activeInHierarchy;
                Vector3 pos = position, scale = LossyScale;
                if (m_Parent != null) m_Parent.m_Children.Remove(this);
                else Engine.RemoveRoot(go);
                m_Parent = value;
                if (value != null) value.m_Children.Add(this);
                else if (!go.m_IsAsset) Engine.AddRoot(go);
                position = pos;
                localScale = m_Parent == null ? scale : Div(scale, m_Parent.LossyScale);
                bool now = go.activeInHierarchy;
                if (was != now) Engine.ActiveChanged(go, now);
            }
        }

        public int childCount { get { return m_Children.Count; } }
        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException from the list, where Unity
        /// throws a UnityException.
        /// </summary>
        public Transform GetChild(int index) { return m_Children[index]; }

        public Transform Find(string name)
        {
            string[] parts = name.Split('/');
            foreach (Transform child in m_Children)
            {
                Transform t = Match(child, parts, 0, false);
                if (t != null) return t;
            }
            return null;
        }

        public Transform FindChild(string name) { return Find(name); }

        public void DetachChildren() { foreach (Transform child in m_Children.ToArray()) child.parent = null; }

        internal static Transform Match(Transform t, string[] parts, int i, bool activeOnly)
        {
            if (t.name != parts[i] || (activeOnly && !t.m_GameObject.activeInHierarchy)) return null;
            if (i == parts.Length - 1) return t;
            foreach (Transform child in t.m_Children)
            {
                Transform hit = Match(child, parts, i + 1, activeOnly);
                if (hit != null) return hit;
            }
            return null;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotation = Quaternion.Mul(localRotation, Quaternion.Euler(xAngle, yAngle, zAngle));
        }

        /// <summary>
        /// Enumerates a copy of the children taken when the loop starts, so reparenting during the
        /// loop still visits each original child once. Unity's enumerator reads the live children
        /// by index.
        /// </summary>
        public IEnumerator GetEnumerator() { return m_Children.ToArray().GetEnumerator(); }
    }
}
