/*
 * Turns a small HTML-like markup of font, br and p elements into NGUI color-tag text and fills
 * numbered #vN# placeholders. GetStringForNGUI does the conversion, FillParams the substitution,
 * and FillHTMLParams runs them in that order; subclasses reach table data through the dataManager
 * property.
 */
using UnityEngine;
using System;
using System.Xml;

public abstract class HTMLTextParser {
	protected HTMLTextParser () {

	}

	protected DataManager dataManager
	{
		get{ return DataManager.Instance; }
	}

    /// <summary>
    /// Works on a copy of tpl, removes only its first space, then replaces #v1#, #v2#, ... so
    /// values[0] fills #v1#; "a #v1#" with "5" becomes "a5".
    /// </summary>
    public static string FillParams(string tpl, params string[] values)
    {
        string tmp = tpl.Clone() as string;
        int index = tmp.IndexOf(' ');
        if (index != -1)
        {
            tmp = tmp.Remove(index, 1);
        }
        for (int i = 0, len = values.Length; i < len; i++)
        {
            string item = values[i];
            tmp = tmp.Replace("#v" + (i + 1).ToString() + "#", item);
        }
        return tmp;
    }

    public static string FillHTMLParams(string xml, params string[] values)
    {
        string str = GetStringForNGUI(xml);
        return FillParams(str, values);
    }

    public static string GetStringForNGUI(string xml)
    {
        string str = string.Empty;

        var doc = new XmlDocument();
        doc.XmlResolver = null;
        // The <root> wrapper lets a fragment with several top-level elements parse; malformed
        // markup makes LoadXml throw. A null XmlResolver stops external resources being resolved.
        doc.LoadXml("<root>" + xml + "</root>");

        foreach (XmlElement node in doc.DocumentElement.ChildNodes)
        {
            if (node.Name == "font")
            {
				int index = node.InnerText.IndexOf("<p/>");
				if(index == -1)
				{
					// Substring(1) drops the color's leading '#': <font color="#ff0000">Hi</font>
					// becomes [ff0000]Hi[-]. Elements other than font, br and p add nothing.
					str += "[" + node.GetAttribute("color").Substring(1) + "]" + node.InnerText + "[-]";
				}
				else
				{
					str += GetStringForNGUI(node.InnerText);
				}
            }
			else if (node.Name == "br")
            {
				str += "\n";
            }
			else if (node.Name == "p")
			{
				int index = node.InnerText.IndexOf("<font/>");
				if(index == -1)
				{
					str += node.InnerText;
				}
				else
				{
					str += GetStringForNGUI(node.InnerText);
				}
			}
        }

        return str;
    }
}
