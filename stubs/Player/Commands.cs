// Stand-in for the Unity player: the typed commands that play the user's taps and keys and the
// renderer's part (show), one command a line; Run returns the text the command prints.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.Host;

public static class Commands
{
    const int FrameMs = 33;

    public static bool Quitted;

    static GameObject selected;

    public static void Frame()
    {
        Stopwatch sw = Stopwatch.StartNew();
        Engine.RunFrame();
        int rest = FrameMs - (int)sw.ElapsedMilliseconds;
        if (rest > 0) Thread.Sleep(rest);
    }

    public static void Wait(double seconds)
    {
        Stopwatch sw = Stopwatch.StartNew();
        do Frame(); while (sw.Elapsed.TotalSeconds < seconds);
    }

    public static string Run(string line)
    {
        line = line.Trim();
        if (line.Length == 0) return "";
        int sp = line.IndexOf(' ');
        string cmd = sp < 0 ? line : line.Substring(0, sp);
        string rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
        GameObject go;
        double seconds;
        switch (cmd)
        {
            case "wait":
                if (!double.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
                    return "wait needs a number of seconds: " + rest;
                Wait(seconds);
                return "";
            case "click":
                go = Find(rest);
                if (go == null) return "no active object at " + rest;
                // As NGUI's UICamera: a disabled button hears nothing; the press selects the
                // object, and the one selected before hears that it no longer is.
                UIButton button = go.GetComponent<UIButton>();
                if (button != null && !button.isEnabled) return "";
                // The messages go to the found object whether or not it has a collider, unlike
                // NGUI's UICamera, which sends them only to an object whose collider its ray hits.
                Engine.SendMessage(go, "OnPress", true);
                if (selected != go)
                {
                    Engine.SendMessage(selected, "OnSelect", false);
                    Engine.SendMessage(selected = go, "OnSelect", true);
                }
                Engine.SendMessage(go, "OnPress", false);
                Engine.SendMessage(go, "OnClick");
                return "";
            case "type":
                for (int i = rest.IndexOf(' '); i > 0; i = rest.IndexOf(' ', i + 1))
                {
                    go = Find(rest.Substring(0, i));
                    if (go != null && go.GetComponent<UIInput>() != null)
                    {
                        go.GetComponent<UIInput>().value = rest.Substring(i + 1);
                        return "";
                    }
                }
                go = Find(rest);
                if (go != null && go.GetComponent<UIInput>() != null)
                {
                    go.GetComponent<UIInput>().value = "";
                    return "";
                }
                return "no active input at " + rest;
            case "enter":
                go = Find(rest);
                if (go == null || go.GetComponent<UIInput>() == null) return "no active input at " + rest;
                go.GetComponent<UIInput>().Submit();
                return "";
            case "show":
                StringBuilder sb = new StringBuilder();
                if (rest.Length == 0)
                {
                    foreach (GameObject root in Engine.Roots)
                        if (root.activeSelf) Show(root, 0, sb);
                }
                else
                {
                    go = Find(rest);
                    if (go == null) return "no active object at " + rest;
                    Show(go, 0, sb);
                }
                return sb.ToString().TrimEnd('\n');
            case "quit":
                Engine.Quit();
                Quitted = true;
                return "";
            default:
                return "unknown command: " + cmd;
        }
    }

    // The first active object (depth first from the scene roots) whose full path is the given
    // absolute path or ends with the given relative one; a trailing "#n" names the n-th of them.
    public static GameObject Find(string path)
    {
        int n, hash = path.LastIndexOf('#');
        if (hash > 0 && int.TryParse(path.Substring(hash + 1), out n)) path = path.Substring(0, hash);
        else n = 1;
        if (path.Length == 0) return null;
        string end = path.StartsWith("/") ? path : "/" + path;
        foreach (GameObject root in Engine.Roots)
        {
            GameObject go = Find(root, "", end, path.StartsWith("/"), ref n);
            if (go != null) return go;
        }
        return null;
    }

    static GameObject Find(GameObject go, string parentPath, string end, bool absolute, ref int n)
    {
        if (!go.activeSelf) return null;
        string full = parentPath + "/" + go.name;
        if ((absolute ? full == end : full.EndsWith(end, StringComparison.Ordinal)) && --n == 0) return go;
        foreach (Transform child in Children(go))
        {
            GameObject found = Find(child.gameObject, full, end, absolute, ref n);
            if (found != null) return found;
        }
        return null;
    }

    static List<Transform> Children(GameObject go)
    {
        UIGrid grid = go.GetComponent<UIGrid>();
        if (grid != null) return grid.GetChildList();
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < go.transform.childCount; i++) list.Add(go.transform.GetChild(i));
        return list;
    }

    static void Show(GameObject go, int depth, StringBuilder sb)
    {
        string indent = new string(' ', depth * 2);
        sb.Append(indent).Append(go.name);
        UILabel label = go.GetComponent<UILabel>();
        if (label != null) sb.Append(" label=").Append(Quote(label.text));
        UISprite sprite = go.GetComponent<UISprite>();
        if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName)) sb.Append(" sprite=").Append(sprite.spriteName);
        UIInput input = go.GetComponent<UIInput>();
        if (input != null) sb.Append(" input=").Append(Quote(input.value));
        UIToggle toggle = go.GetComponent<UIToggle>();
        if (toggle != null) sb.Append(" toggle=").Append(toggle.value ? "on" : "off");
        sb.Append('\n');
        UITextList textList = go.GetComponent<UITextList>();
        if (textList != null)
            foreach (string p in textList.paragraphs) sb.Append(indent).Append("  | ").Append(Quote(p)).Append('\n');
        HUDText hud = go.GetComponent<HUDText>();
        if (hud != null)
            foreach (HUDText.Entry e in hud.list) sb.Append(indent).Append("  + ").Append(Quote(e.text)).Append('\n');
        foreach (Transform child in Children(go))
            if (child.gameObject.activeSelf) Show(child.gameObject, depth + 1, sb);
    }

    static string Quote(string s)
    {
        return "\"" + (s ?? "").Replace("\r", "").Replace("\n", "\\n") + "\"";
    }
}
