/*
 * Singleton parser that looks up a FreeTypeFontData row by id and turns its markup into NGUI text
 * through the HTMLTextParser helpers.
 */
using UnityEngine;

/**
 * 文本处理的主类
 */
public class FreeTypeFontParser : HTMLTextParser {
    private static FreeTypeFontParser instance;
    public FreeTypeFontParser () {
    }

    /// <summary>
    /// Creates the single instance on first call and returns the same object afterwards.
    /// </summary>
    public static FreeTypeFontParser GetInstance() {
        if (instance != null) {
            return instance;
        }
        instance = new FreeTypeFontParser();
        return instance;
    }

    /// <summary>
    /// Converts the row's content markup first, then fills #v1#, #v2#, ... with values.
    /// </summary>
    public string GetFreeTypeText(int id, params string[] values){
        string html = GetStringForNGUI(dataManager.GetData<FreeTypeFontData>(id).content);
        html = FillParams(html, values);
        return html;
    }
}
