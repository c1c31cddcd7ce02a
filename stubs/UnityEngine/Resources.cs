// Stand-in for UnityEngine.Resources: loads assets from the Resources folder beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.Host;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string[] parts = path.Split('/');
            string dir = Engine.ResourcesRoot;
            for (int i = 0; i < parts.Length - 1 && dir != null; i++) dir = Entry(dir, parts[i]);
            if (dir == null || !Directory.Exists(dir)) return null;
            string name = parts[parts.Length - 1];
            List<string> files = new List<string>();
            foreach (string f in Directory.EnumerateFiles(dir))
                if (string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) files.Add(f);
            files.Sort(StringComparer.Ordinal);
            foreach (string f in files)
            {
                string ext = Path.GetExtension(f).ToLowerInvariant();
                if (ext == ".meta") continue;
                Type kind = ext == ".prefab" ? typeof(GameObject) : ext == ".png" || ext == ".jpg" ? typeof(Texture2D) : typeof(TextAsset);
                if (!systemTypeInstance.IsAssignableFrom(kind)) continue;
                Object asset;
                if (cache.TryGetValue(f, out asset)) return asset;
                // An image file gives an empty Texture2D whose pixels are never read, unlike
                // Unity, which loads the image data.
                if (kind == typeof(GameObject)) asset = PrefabReader.Read(f, name);
                else if (kind == typeof(TextAsset)) asset = new TextAsset { m_Text = File.ReadAllText(f) };
                else asset = new Texture2D();
                asset.name = name;
                cache[f] = asset;
                return asset;
            }
            return null;
        }

        // Unity's Resources paths are not case-sensitive.
        static string Entry(string dir, string name)
        {
            string exact = Path.Combine(dir, name);
            if (Directory.Exists(exact)) return exact;
            if (!Directory.Exists(dir)) return null;
            foreach (string d in Directory.EnumerateDirectories(dir))
                if (string.Equals(Path.GetFileName(d), name, StringComparison.OrdinalIgnoreCase)) return d;
            return null;
        }

        public static void UnloadAsset(Object assetToUnload)
        {
            // Only drops the asset from the cache, so a later Load builds a new object; Unity
            // instead frees the asset's data and refuses GameObjects and components with an error.
            foreach (KeyValuePair<string, Object> pair in new List<KeyValuePair<string, Object>>(cache))
                if (ReferenceEquals(pair.Value, assetToUnload)) cache.Remove(pair.Key);
        }

        internal static void ClearCache() { cache.Clear(); }
    }
}
