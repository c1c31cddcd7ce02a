// Stand-in for the Unity player loop: the host API that the start program and the tests drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine.Host
{
    public static class Engine
    {
        sealed class Routine { public MonoBehaviour owner; public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>(); public object wait; public int readyFrame; }
        sealed class Timer { public MonoBehaviour owner; public string method; public float due, repeat; }

        const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<KeyValuePair<int, Action>> posted = new List<KeyValuePair<int, Action>>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        static double lastTick;
        static int frame;
        static int pendingLevel = -1;
        static string resourcesRoot;
        static List<MonoBehaviour> loading;

        public static IReadOnlyList<GameObject> Roots { get { return roots.ToArray(); } }

        public static string ResourcesRoot
        {
            get { return resourcesRoot ?? Path.Combine(AppContext.BaseDirectory, "Resources"); }
            set { resourcesRoot = value; Resources.ClearCache(); }
        }

        public static void RegisterScene(int index, Action build) { scenes[index] = build; }

        public static void LoadLevel(int index)
        {
            foreach (GameObject root in roots.ToArray())
                if (!root.m_DontDestroy) DestroyNow(root);
            Action build;
            if (!scenes.TryGetValue(index, out build)) { Debug.LogError("Level " + index + " couldn't be loaded"); return; }
            // As a scene loads in Unity, the whole scene exists before the first Awake.
            loading = new List<MonoBehaviour>();
            try { build(); }
            finally
            {
                List<MonoBehaviour> woken = loading;
                loading = null;
                foreach (MonoBehaviour mb in woken)
                    if (!mb.m_Awoken && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy) Awaken(mb);
            }
        }

        public static void RunFrame()
        {
            frame++;
            double now = clock.Elapsed.TotalSeconds;
            // Time.deltaTime is the unclamped wall-clock time since the last frame; Unity caps it
            // at Time.maximumDeltaTime and scales it by Time.timeScale.
            Time.deltaTime = (float)(now - lastTick);
            Time.time += Time.deltaTime;
            lastTick = now;
            MonoBehaviour[] snap = behaviours.ToArray();
            foreach (MonoBehaviour b in snap)
                if (!b.m_Started && Live(b)) { b.m_Started = true; Call(b, "Start"); }
            // FixedUpdate runs exactly once per frame, where Unity runs it zero or more times on a
            // fixed timestep; LateUpdate is never called here.
            foreach (MonoBehaviour b in snap)
                if (b.m_Started && Live(b)) Call(b, "FixedUpdate");
            foreach (MonoBehaviour b in snap)
                if (b.m_Started && Live(b)) Call(b, "Update");
            RunRoutines();
            RunTimers();
            foreach (KeyValuePair<int, Action> p in posted.ToArray())
            {
                if (p.Key >= frame) continue;
                posted.Remove(p);
                try { p.Value(); } catch (Exception ex) { Debug.LogError(ex.ToString()); }
            }
            foreach (KeyValuePair<Object, float> d in destroys.ToArray())
                if (d.Value <= Time.time) { destroys.Remove(d); DestroyNow(d.Key); }
            behaviours.RemoveAll(b => b.m_Destroyed);
            if (pendingLevel >= 0)
            {
                int level = pendingLevel;
                pendingLevel = -1;
                LoadLevel(level);
            }
        }

        public static bool SendMessage(GameObject go, string method, object arg = null)
        {
            if (go == null || !go.activeInHierarchy) return false;
            bool any = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed) continue;
                MethodInfo m = FindMessage(mb.GetType(), method, arg);
                if (m == null) continue;
                any = true;
                Invoke(mb, m, m.GetParameters().Length == 0 ? null : new object[] { arg });
            }
            return any;
        }

        public static void Quit()
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.m_Destroyed) Call(b, "OnApplicationQuit");
        }

        public static void Reset()
        {
            foreach (GameObject root in roots.ToArray()) DestroyNow(root);
            roots.Clear();
            behaviours.Clear();
            routines.Clear();
            timers.Clear();
            posted.Clear();
            destroys.Clear();
            scenes.Clear();
            pendingLevel = -1;
            frame = 0;
            Time.time = 0;
            Time.deltaTime = 0;
            lastTick = clock.Elapsed.TotalSeconds;
            PlayerPrefs.Clear();
            Resources.ClearCache();
        }

        static bool Live(MonoBehaviour b)
        {
            return !b.m_Destroyed && b.m_Enabled && b.m_GameObject != null && b.m_GameObject.activeInHierarchy;
        }

        internal static List<GameObject> RootList { get { return roots; } }
        internal static void AddRoot(GameObject go) { roots.Add(go); }
        internal static void RemoveRoot(GameObject go) { roots.Remove(go); }
        internal static void RequestLevel(int index) { pendingLevel = index; }
        internal static void Post(Action action) { posted.Add(new KeyValuePair<int, Action>(frame, action)); }
        internal static void QueueDestroy(Object obj, float t) { destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

        // Awake (once), then OnEnable, for a behaviour whose object is active in the scene.
        internal static void Awaken(MonoBehaviour mb)
        {
            if (loading != null) { if (!loading.Contains(mb)) loading.Add(mb); return; }
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                behaviours.Add(mb);
                Call(mb, "Awake");
            }
            if (mb.m_Enabled && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy) Call(mb, "OnEnable");
        }

        internal static void ActiveChanged(GameObject go, bool now) { Walk(go.transform, now, true); }

        static void Walk(Transform t, bool now, bool top)
        {
            GameObject g = t.m_GameObject;
            if (!top && !g.m_ActiveSelf) return;
            foreach (Component c in g.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed) continue;
                if (now)
                {
                    if (!g.activeInHierarchy) continue;
                    if (!mb.m_Awoken) Awaken(mb);
                    else if (mb.m_Enabled) Call(mb, "OnEnable");
                }
                else if (mb.m_Awoken && mb.m_Enabled) Call(mb, "OnDisable");
            }
            foreach (Transform child in t.m_Children.ToArray()) Walk(child, now, false);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            GameObject go = obj as GameObject;
            GameObject owner = go ?? (obj as Component)?.m_GameObject;
            if (owner != null && owner.m_IsAsset) { Debug.LogError("Destroying assets is not permitted to avoid data loss."); return; }
            if (go != null)
            {
                if (go.activeInHierarchy) Walk(go.transform, false, true);
                List<GameObject> tree = new List<GameObject>();
                Collect(go, tree);
                foreach (GameObject g in tree)
                    foreach (Component c in g.m_Components.ToArray())
                    {
                        MonoBehaviour mb = c as MonoBehaviour;
                        if (mb != null && mb.m_Awoken && !mb.m_Destroyed) Call(mb, "OnDestroy");
                    }
                foreach (GameObject g in tree)
                {
                    foreach (Component c in g.m_Components) c.m_Destroyed = true;
                    g.m_Destroyed = true;
                }
                Transform parent = go.transform.m_Parent;
                if (parent != null) parent.m_Children.Remove(go.transform);
                else roots.Remove(go);
                return;
            }
            Component comp = obj as Component;
            if (comp is Transform) { Debug.LogError("Can't destroy Transform component of '" + comp.name + "'."); return; }
            if (comp != null && comp.m_GameObject != null)
            {
                MonoBehaviour mb = comp as MonoBehaviour;
                if (mb != null && mb.m_Awoken)
                {
                    if (mb.m_Enabled && comp.m_GameObject.activeInHierarchy) Call(mb, "OnDisable");
                    Call(mb, "OnDestroy");
                }
                comp.m_GameObject.m_Components.Remove(comp);
            }
            obj.m_Destroyed = true;
        }

        static void Collect(GameObject go, List<GameObject> tree)
        {
            tree.Add(go);
            foreach (Transform child in go.transform.m_Children) Collect(child.m_GameObject, tree);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Routine r = new Routine { owner = owner };
            r.stack.Push(routine);
            if (Step(r)) routines.Add(r);
            return new Coroutine();
        }

        // Runs the routine to its next wait; false when it has ended.
        static bool Step(Routine r)
        {
            try
            {
                while (r.stack.Count > 0)
                {
                    IEnumerator top = r.stack.Peek();
                    if (!top.MoveNext()) { r.stack.Pop(); continue; }
                    IEnumerator nested = top.Current as IEnumerator;
                    if (nested != null) { r.stack.Push(nested); continue; }
                    r.wait = top.Current;
                    r.readyFrame = frame + 1;
                    return true;
                }
            }
            catch (Exception ex) { Debug.LogError(ex.ToString()); }
            return false;
        }

        static void RunRoutines()
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner.m_Destroyed || !r.owner.m_GameObject.activeInHierarchy) { routines.Remove(r); continue; }
                if (frame < r.readyFrame) continue;
                // Only a WWW is awaited past the next frame: any other yielded object resumes the
                // routine one frame after it was yielded, where Unity would wait out what it
                // stands for, such as a time span or another coroutine's end.
                WWW www = r.wait as WWW;
                if (www != null && !www.isDone) continue;
                if (!Step(r)) routines.Remove(r);
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            timers.Add(new Timer { owner = owner, method = method, due = Time.time + time, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            timers.RemoveAll(t => t.owner == (object)owner && t.method == method);
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return timers.Exists(t => t.owner == (object)owner && t.method == method);
        }

        static void RunTimers()
        {
            foreach (Timer t in timers.ToArray())
            {
                if (!timers.Contains(t)) continue;
                if (t.owner.m_Destroyed) { timers.Remove(t); continue; }
                if (t.due > Time.time) continue;
                if (t.repeat > 0) t.due += t.repeat;
                else timers.Remove(t);
                if (!Call(t.owner, t.method))
                    Debug.LogError("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.method + " couldn't be called.");
            }
        }

        // Unity's message lookup: the most-derived class that declares a parameterless method of that name.
        internal static bool Call(MonoBehaviour target, string name)
        {
            MethodInfo m;
            Type type = target.GetType();
            if (!messages.TryGetValue((type, name), out m))
            {
                for (Type k = type; k != null && m == null; k = k.BaseType)
                    m = k.GetMethod(name, Declared, null, Type.EmptyTypes, null);
                messages[(type, name)] = m;
            }
            if (m == null) return false;
            Invoke(target, m, null);
            return true;
        }

        static MethodInfo FindMessage(Type type, string name, object arg)
        {
            for (Type k = type; k != null; k = k.BaseType)
            {
                MethodInfo zero = null, one = null;
                foreach (MethodInfo m in k.GetMethods(Declared))
                {
                    if (m.Name != name) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0) zero = m;
                    else if (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))) one = m;
                }
                if (arg != null && one != null) return one;
                if (zero != null || one != null) return zero ?? one;
            }
            return null;
        }

        static void Invoke(object target, MethodInfo m, object[] args)
        {
            try { m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null); }
            catch (Exception ex) { Debug.LogError(ex.ToString()); }
        }
    }
}
