// Stand-in for Unity's Instantiate: copies a GameObject tree with its components' serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Host;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static Object Clone(Object original)
        {
            Component comp = original as Component;
            GameObject src = original as GameObject ?? (comp == null ? null : comp.gameObject);
            if (src == null)
            {
                Object copy = original.CloneRaw();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CopyTree(src, null, map);
            clone.name = src.name + "(Clone)";
            // The clone is a root, so its local position takes the source's world position; Unity
            // also gives it the source's world rotation, but here rotation and scale stay the
            // source's local values.
            clone.transform.localPosition = src.transform.position;
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map, 0);
            Engine.AddRoot(clone);
            if (clone.activeInHierarchy) Engine.ActiveChanged(clone, true);
            return comp == null ? clone : map[comp];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(src.name, true);
            g.m_IsAsset = false;
            g.m_ActiveSelf = src.m_ActiveSelf;
            g.layer = src.layer;
            Transform t = g.transform, st = src.transform;
            t.localPosition = st.localPosition;
            t.localRotation = st.localRotation;
            t.localScale = st.localScale;
            map[src] = g;
            map[st] = t;
            if (parent != null) { t.m_Parent = parent; parent.m_Children.Add(t); }
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.m_GameObject = g;
                if (c is Behaviour) ((Behaviour)n).m_Enabled = ((Behaviour)c).m_Enabled;
                if (c is Collider) ((Collider)n).m_Enabled = ((Collider)c).m_Enabled;
                g.m_Components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in st.m_Children) CopyTree(child.m_GameObject, t, map);
            return g;
        }

        // Unity serializes public fields and [SerializeField] ones, not static, readonly or [NonSerialized].
        static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map, int depth)
        {
            for (Type k = type; k != null && k.Assembly != typeof(Object).Assembly; k = k.BaseType)
                foreach (FieldInfo f in k.GetFields(Declared))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false))) continue;
                    object v;
                    if (Copy(f.GetValue(from), f.FieldType, map, depth, out v)) f.SetValue(to, v);
                }
        }

        static bool Copy(object v, Type t, Dictionary<Object, Object> map, int depth, out object result)
        {
            result = v;
            if (typeof(Object).IsAssignableFrom(t))
            {
                Object mapped;
                if (v != null && map.TryGetValue((Object)v, out mapped)) result = mapped;
                return true;
            }
            if (t == typeof(string)) { result = v ?? ""; return true; }
            if (t.IsPrimitive || t.IsEnum || (t.IsValueType && t.Assembly == typeof(Object).Assembly)) return true;
            bool list = t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
            if ((t.IsArray && t.GetArrayRank() == 1) || list)
            {
                Type e = list ? t.GetGenericArguments()[0] : t.GetElementType();
                if (e.IsArray || (e.IsGenericType && e.GetGenericTypeDefinition() == typeof(List<>))) return false;
                IList items = (IList)v ?? new object[0];
                IList copy = list ? (IList)Activator.CreateInstance(t) : Array.CreateInstance(e, items.Count);
                for (int i = 0; i < items.Count; i++)
                {
                    object item;
                    if (!Copy(items[i], e, map, depth, out item)) return false;
                    if (list) copy.Add(item); else copy[i] = item;
                }
                result = copy;
                return true;
            }
            // A [Serializable] struct declared outside UnityEngine is not copied, nor is a list or
            // array of them, so the field keeps the value the new component's constructor gave it;
            // Unity copies such structs.
            if (!t.IsClass || t.IsAbstract || t.IsGenericType || !t.IsDefined(typeof(SerializableAttribute), false)
                || typeof(Delegate).IsAssignableFrom(t) || t.Assembly == typeof(object).Assembly || depth >= 7) return false;
            object n;
            try { n = Activator.CreateInstance(t, true); } catch (MissingMethodException) { return false; }
            if (v != null) CopyFields(v, n, t, map, depth + 1);
            result = n;
            return true;
        }
    }
}
