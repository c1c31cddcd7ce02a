// Stand-in for NGUI's helper classes NGUITools (AddChild, Destroy) and NGUIDebug (Log).
using UnityEngine;

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab) as GameObject;
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>
    /// NGUI unparents a GameObject before destroying it; this stub only calls Object.Destroy.
    /// </summary>
    public static void Destroy(Object obj)
    {
        if (obj != null) Object.Destroy(obj);
    }
}

public static class NGUIDebug
{
    public static void Log(params object[] objs)
    {
        Debug.Log(string.Join(", ", objs));
    }
}
