// Stand-in for Unity's small engine classes: Time, Input, Application, PlayerPrefs, Debug, assets, SerializeField.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        /// <summary>
        /// Both mouse queries always return false whatever the button, unlike Unity, which reports
        /// the real mouse state.
        /// </summary>
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
    }

    public static class Application
    {
        public static void LoadLevel(int index) { Host.Engine.RequestLevel(index); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Prefs live only in this in-memory dictionary and are lost when the program exits, unlike
        /// Unity, which keeps them between runs.
        /// </summary>
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static string GetString(string key) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : ""; }
        public static void SetString(string key, string value) { prefs[key] = value; }
        public static bool HasKey(string key) { return prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { prefs.Remove(key); }
        internal static void Clear() { prefs.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("[Warning] " + message); }
        public static void LogError(object message) { Console.WriteLine("[Error] " + message); }
        public static void LogException(Exception exception) { Console.WriteLine("[Exception] " + exception); }
    }

    public class TextAsset : Object
    {
        internal string m_Text;

        public string text { get { return m_Text; } }
    }

    public class Texture : Object { }

    public sealed class Texture2D : Texture { }

    public class Animator : Behaviour { }

    public sealed class AssetBundle : Object
    {
        /// <summary>
        /// The empty body frees nothing, unlike Unity, which unloads the bundle and, when the
        /// argument is true, the objects loaded from it.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : System.Attribute { }

    // Finds a Component type by its simple name in the loaded assemblies (Game, Plugins, UnityEngine).
    internal static class TypeFinder
    {
        static readonly Dictionary<string, Type> cache = new Dictionary<string, Type>();

        internal static Type Find(string name)
        {
            Type found;
            if (cache.TryGetValue(name, out found)) return found;
            foreach (string asm in new[] { "Game", "Plugins" })
                try { Assembly.Load(asm); } catch (Exception) { }
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException ex) { types = ex.Types; }
                foreach (Type t in types)
                    if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t)) { cache[name] = t; return t; }
            }
            return null;
        }
    }
}
