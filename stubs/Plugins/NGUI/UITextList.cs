// Stand-in for NGUI's UITextList (a scrolling text log), with the RemoveLast/ReplaceLast that the game's copy adds.
using System.Collections.Generic;
using UnityEngine;

public class UITextList : MonoBehaviour
{
    public int paragraphHistory = 100;
    public List<string> paragraphs = new List<string>();

    public void Add(string text)
    {
        paragraphs.Add(text);
        if (paragraphs.Count > paragraphHistory) paragraphs.RemoveAt(0);
    }

    public void Clear()
    {
        paragraphs.Clear();
    }

    public void RemoveLast()
    {
        if (paragraphs.Count > 0) paragraphs.RemoveAt(paragraphs.Count - 1);
    }

    public void ReplaceLast(string text, bool addIfEmpty)
    {
        if (paragraphs.Count > 0) paragraphs[paragraphs.Count - 1] = text;
        else if (addIfEmpty) Add(text);
    }
}
