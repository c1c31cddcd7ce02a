// Stand-in for the HUD Text add-on for NGUI: HUDText (floating texts) and UIFollowTarget.
using System.Collections.Generic;
using UnityEngine;

public class HUDText : MonoBehaviour
{
    public class Entry
    {
        public string text;
        public Color color;
        public float stay;
    }

    const int MaxEntries = 10;
    public List<Entry> list = new List<Entry>();

    public void Add(object obj, Color c, float stayDuration)
    {
        list.Add(new Entry { text = obj == null ? "" : obj.ToString(), color = c, stay = stayDuration });
        if (list.Count > MaxEntries) list.RemoveAt(0);
    }
}

public class UIFollowTarget : MonoBehaviour
{
    public Transform target;
}
