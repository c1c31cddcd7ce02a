using UnityEngine;

/// <summary>
/// Small helpers shared by the screens. Most hand on to the helper that already does the job.
/// </summary>
public class GameUtil
{
	/// <summary>
	/// Calls SetActive only when the state changes.
	/// </summary>
	public static void UpdateActive2Object(GameObject go, bool active)
	{
		if (go.activeSelf != active)
		{
			go.SetActive(active);
		}
	}

	/// <summary>
	/// The NGUI colour tag that starts a name of this quality, e.g. "[ff00ff]" for purple.
	/// </summary>
	public static string getItemNameColor(int quality)
	{
		return LabelFormatUtil.GetTextColorByQuality(string.Empty, (Const.equipQuality)quality).Replace("[-]", string.Empty);
	}

	/// <summary>
	/// A godly attribute value as shown: attrShowType 2 shows hundredths as a percentage (150 gives
	/// "1.5%"), any other type the plain number.
	/// </summary>
	public static string GetGodlyAttrNum(int value, int attrShowType)
	{
		if (attrShowType == 2)
		{
			return (value / 100f) + "%";
		}
		return value.ToString();
	}

	public static string GetIconId(string path)
	{
		return BaseEquip.GetIconId(path);
	}

	public static string convertByParams(string tpl, string[] args)
	{
		return HTMLTextParser.FillParams(tpl, args);
	}
}
