/*
 * Starts the game through the harness and waits for the login screen. It then checks that every
 * label on that screen has its language symbol resolved and appears in the harness's dump of the
 * screen. It also checks that each key in the language resource resolves to its value, that item
 * data loaded, and that no logged error names the data or asset managers or anything not found.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartShowsTheLoginScreenAfterLoadingTheData()
    {
        Harness.Start("http://127.0.0.1:9/api2/");
        // The harness log becomes the failure message, so a timeout shows what happened during
        // start.
        Assert.True(Harness.RunUntil(() => Commands.Find("/UI Root/Manager/Login(Clone)") != null, 10), Harness.Log);
        Harness.Run("wait 2");
        string screen = Harness.Run("show /UI Root/Manager/Login(Clone)");

        foreach (UILabel label in GameObject.Find("/UI Root/Manager/Login(Clone)").GetComponentsInChildren<UILabel>())
        {
            Assert.DoesNotContain("@", label.text);
            Assert.NotEqual(DataManager.Instance.parseLanSymbol("@NoSuchKey"), label.text);
            Assert.Contains(label.name + " label=\"" + label.text + "\"", screen);
        }
        TextAsset language = (TextAsset)Resources.Load(GameGlobal.LANGUAGE_PATH, typeof(TextAsset));
        Hashtable last = new Hashtable();
        // A key that appears twice keeps its later value, so only the last value of a duplicated
        // key is compared.
        foreach (Hashtable entry in (ArrayList)((Hashtable)MiniJSON.MiniJSON.jsonDecode(language.text))["strings"])
            last[entry["k"].ToString()] = entry["v"].ToString();
        foreach (DictionaryEntry entry in last)
            Assert.Equal(entry.Value, DataManager.Instance.parseLanSymbol((string)entry.Key));
        Assert.NotEmpty(DataManager.Instance.GetAllData<itemData>());

        // The text before the first marker lands at index 0, so the loop starts at 1 and each
        // piece holds one error's text up to the next marker.
        string[] errors = Harness.Log.Split("[Error]");
        for (int i = 1; i < errors.Length; i++)
            Assert.False(errors[i].Contains("DataManager") || errors[i].Contains("AssetManager") || errors[i].Contains("not found"), errors[i]);
    }
}
