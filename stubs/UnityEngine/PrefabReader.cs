// Stand-in for Unity's prefab assets: builds a GameObject asset from a plain text view (design.md "Views").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    internal static class PrefabReader
    {
        const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static GameObject Read(string file, string rootName)
        {
            string[] lines = File.ReadAllLines(file);
            GameObject root = new GameObject(rootName, true);
            List<int> fieldLines = new List<int>();
            for (int pass = 0; pass < 2; pass++)
                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i].Trim();
                    if (line.Length == 0 || line[0] == '#') continue;
                    bool isField = line.IndexOf('=') >= 0;
                    if (isField != (pass == 1)) continue;
                    try
                    {
                        if (isField) SetField(root, line);
                        else Build(root, line);
                    }
                    catch (Exception ex)
                    {
                        throw new FormatException(file + ":" + (i + 1) + ": " + ex.Message, ex);
                    }
                }
            return root;
        }

        static void Build(GameObject root, string line)
        {
            bool inactive = line[0] == '-';
            if (inactive) line = line.Substring(1);
            int colon = line.IndexOf(':');
            string path = (colon < 0 ? line : line.Substring(0, colon)).Trim();
            GameObject go = root;
            if (path != ".")
                foreach (string seg in path.Split('/'))
                {
                    Transform child = null;
                    foreach (Transform c in go.transform.m_Children)
                        if (c.name == seg) { child = c; break; }
                    if (child == null)
                    {
                        GameObject created = new GameObject(seg, true);
                        child = created.transform;
                        child.m_Parent = go.transform;
                        go.transform.m_Children.Add(child);
                    }
                    go = child.m_GameObject;
                }
            if (inactive) go.m_ActiveSelf = false;
            if (colon < 0) return;
            foreach (string part in line.Substring(colon + 1).Split(','))
            {
                string name = part.Trim();
                if (name.Length == 0) continue;
                Type t = TypeFinder.Find(name);
                if (t == null) throw new InvalidOperationException("unknown component type '" + name + "'");
                go.AddComponent(t);
            }
        }

        static void SetField(GameObject root, string line)
        {
            int eq = line.IndexOf('=');
            string lhs = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
            int dot = lhs.LastIndexOf('.');
            if (dot < 0) throw new InvalidOperationException("expected 'path.field = value'");
            string fieldName = lhs.Substring(dot + 1).Trim(), left = lhs.Substring(0, dot);
            string compName = null;
            int colon = left.LastIndexOf(':');
            if (colon >= 0) { compName = left.Substring(colon + 1).Trim(); left = left.Substring(0, colon); }
            GameObject go = Resolve(root, left.Trim().Length == 0 ? "." : left.Trim()).gameObject;
            foreach (Component comp in go.m_Components)
            {
                if (compName != null && !IsNamed(comp.GetType(), compName)) continue;
                FieldInfo f = null;
                // Also looks at private fields and at those of base classes, so any instance field
                // can be set; Unity's serializer fills only public fields and fields marked
                // SerializeField, and leaves the rest at their defaults.
                for (Type k = comp.GetType(); k != null && f == null; k = k.BaseType) f = k.GetField(fieldName, Declared);
                if (f == null) continue;
                Type ft = f.FieldType;
                ConstructorInfo evt = IsList(ft) ? ft.GetGenericArguments()[0].GetConstructor(new[] { typeof(MonoBehaviour), typeof(string) }) : null;
                if (evt != null)
                {
                    IList list = (IList)f.GetValue(comp) ?? (IList)Activator.CreateInstance(ft);
                    list.Add(MakeEvent(root, evt, value));
                    f.SetValue(comp, list);
                }
                else f.SetValue(comp, Convert(root, ft, value));
                return;
            }
            throw new InvalidOperationException("no component on '" + left + "' has a field '" + fieldName + "'");
        }

        // "T:Comp.Method": a new element built from the component Comp on the object at path T, and the method name.
        static object MakeEvent(GameObject root, ConstructorInfo ctor, string value)
        {
            int dot = value.LastIndexOf('.');
            int colon = dot < 0 ? -1 : value.LastIndexOf(':', dot);
            if (colon < 0) throw new InvalidOperationException("expected 'path:Component.Method'");
            string compName = value.Substring(colon + 1, dot - colon - 1).Trim();
            GameObject go = Resolve(root, value.Substring(0, colon).Trim()).gameObject;
            foreach (Component c in go.m_Components)
                if (c is MonoBehaviour && IsNamed(c.GetType(), compName))
                    return ctor.Invoke(new object[] { c, value.Substring(dot + 1).Trim() });
            throw new InvalidOperationException("no " + compName + " on '" + go.name + "'");
        }

        static object Convert(GameObject root, Type t, string value)
        {
            if (t.IsArray || IsList(t))
            {
                Type e = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                List<object> items = new List<object>();
                foreach (string part in value.Split(','))
                    if (part.Trim().Length > 0) items.Add(Convert(root, e, part.Trim()));
                IList result = t.IsArray ? Array.CreateInstance(e, items.Count) : (IList)Activator.CreateInstance(t);
                for (int i = 0; i < items.Count; i++)
                    if (t.IsArray) result[i] = items[i]; else result.Add(items[i]);
                return result;
            }
            // Asset references name a Resources path after '@' and load through Resources.Load; a
            // Unity prefab stores such references by asset GUID and file ID, so the asset need not
            // sit under Resources.
            if (value.StartsWith("@") && typeof(Object).IsAssignableFrom(t))
            {
                Object asset = Resources.Load(value.Substring(1));
                if (asset == null) throw new InvalidOperationException("asset '" + value.Substring(1) + "' not found");
                return Pick(asset, t, value);
            }
            if (typeof(Object).IsAssignableFrom(t)) return Pick(Resolve(root, value).gameObject, t, value);
            if (t == typeof(string))
                return value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"'
                    ? value.Substring(1, value.Length - 2).Replace("\\\"", "\"").Replace("\\n", "\n") : value;
            // Enums are read by member name; Unity serializes enum fields as their integer values.
            if (t.IsEnum) return Enum.Parse(t, value);
            return System.Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }

        static object Pick(Object o, Type t, string value)
        {
            if (t.IsInstanceOfType(o)) return o;
            GameObject go = o as GameObject;
            Component c = go != null && typeof(Component).IsAssignableFrom(t) ? go.GetComponent(t) : null;
            if (c == null) throw new InvalidOperationException("'" + value + "' has no " + t.Name);
            return c;
        }

        static Transform Resolve(GameObject root, string path)
        {
            Transform t = path == "." ? root.transform : root.transform.Find(path);
            if (t == null) throw new InvalidOperationException("no object '" + path + "'");
            return t;
        }

        static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }

        static bool IsNamed(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
                if (t.Name == name) return true;
            return false;
        }
    }
}
