/*
 * Wraps label text in NGUI color tags chosen by equipment quality, and fills #level# and #name#
 * placeholders from an equipData row. GetTextColorByQuality does the mapping that
 * SetEquipNameLabel and SetColorText both rely on.
 */
using UnityEngine;

/// <summary>
/// Label format util.
/// </summary>
public class LabelFormatUtil
{
	/// <summary>
	/// 装备文本框的颜色值。
	/// </summary>
    public enum EquipColor:long{
        /// <summary>
        /// Each value equals the hex code that GetTextColorByQuality writes for the matching
        /// quality.
        /// </summary>
        white = 0xffffff,
        green = 0x00ff00,
        blue = 0x009cff,
        purple = 0xff00ff,
        orenge = 0xffff00
    }

    /// <summary>
    /// 为设置了装备名称的Label重置装备的名称及颜色。
    /// </summary>
    /// <param name="label">Label.</param>
    /// <param name="ed">Ed.</param>
    public static void SetEquipNameLabel(UILabel label,equipData ed)
    {
        // #level# is replaced before #name#, and the color tag then wraps the whole resulting
        // label text, not just the name.
        label.text = label.text.Replace("#level#", ed.level.ToString());

        label.text = GetTextColorByQuality(label.text.Replace("#name#", ed.name),(Const.equipQuality)ed.quality);       
    }

    public static string GetTextColorByQuality(string text,Const.equipQuality equality)
    {
        // An unknown quality logs an error and returns the text without a color tag.
        switch (equality)
        {
            case Const.equipQuality.WHITE:
                return "[ffffff]" + text + "[-]";
            case Const.equipQuality.GREEN:
                return "[00ff00]" + text + "[-]";
            case Const.equipQuality.BLUE:
                return "[009cff]" + text + "[-]";
            case Const.equipQuality.PURPLE:
                return "[ff00ff]" + text + "[-]";
            case Const.equipQuality.ORANGE:
                return "[ffff00]" + text + "[-]";
            default:
                Debug.LogError("装备品质值传递错误。");
                return text;
        }
    }

    public static void SetColorText(UILabel label,Const.equipQuality equality)
    {
        label.text = GetTextColorByQuality(label.text, equality);
    }

}
