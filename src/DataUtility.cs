/*
 * Static helpers over game data: one builds a monster's avatar resource path and the other parses
 * an equipment main-attribute string into a dictionary.
 */
using UnityEngine;

public sealed class DataUtility
{
    public static string GetMonsterAvatarImgPath(int itemId)
    {
        monsterData data = DataManager.Instance.GetData<monsterData>(itemId);
        string path = data.icon;
        string[] paths = path.Split('/');
        // Keeps only the last path segment, strips ".png" and adds the Monsters/ prefix, so
        // "a/b/123.png" becomes "Monsters/123". An icon path without a slash gets a fixed image.
        if (paths.Length > 1)
        {
            path = "Monsters/" + paths[paths.Length - 1].Replace(".png", string.Empty);
        }
        else
        {
            path = "Monsters/" + "10001";
        }
        return path;
    }


    public static System.Collections.Generic.Dictionary<int, int> GenEquipMainAttrs(string mainAttrs)
    {
        System.Collections.Generic.Dictionary<int, int> mainAttrsDict = new System.Collections.Generic.Dictionary<int, int>();
        // The input is comma-separated key_value pairs, so "1_50,2_30" gives {1:50, 2:30}. A pair
        // without '_' or with a non-numeric part throws.
        string[] attrs = mainAttrs.Split(',');
        foreach (string attr in attrs)
        {
            string[] s = attr.Split('_');
            int key = int.Parse(s[0]);
            int value = int.Parse(s[1]);
            // When a key repeats, the first value is kept and later ones are ignored.
            if (!mainAttrsDict.ContainsKey(key))
                mainAttrsDict.Add(key, value);
        }
        return mainAttrsDict;
    }
}
