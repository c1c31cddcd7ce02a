using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartShowsTheLoginScreenWithTextsFromTheLanguageFile()
    {
        Harness.Start("http://127.0.0.1:9/api2/");
        Assert.True(Harness.RunUntil(() => Commands.Find("/UI Root/Manager/Login(Clone)") != null, 10), Harness.Log);
        Harness.Run("wait 2");
        string screen = Harness.Run("show /UI Root/Manager/Login(Clone)");

        TextAsset language = (TextAsset)Resources.Load(GameGlobal.LANGUAGE_PATH, typeof(TextAsset));
        HashSet<string> texts = new HashSet<string>();
        foreach (Hashtable entry in (ArrayList)((Hashtable)MiniJSON.MiniJSON.jsonDecode(language.text))["strings"])
            texts.Add(entry["v"].ToString());
        int translated = 0;
        foreach (UILabel label in GameObject.Find("/UI Root/Manager/Login(Clone)").GetComponentsInChildren<UILabel>())
        {
            Assert.DoesNotContain("@", label.text);
            if (texts.Contains(label.text))
            {
                translated++;
                Assert.Contains(" label=\"" + label.text + "\"", screen);
            }
        }
        Assert.True(translated > 0, screen);

        string[] errors = Harness.Log.Split("[Error]");
        for (int i = 1; i < errors.Length; i++)
            Assert.False(errors[i].Contains("DataManager") || errors[i].Contains("AssetManager") || errors[i].Contains("not found"), errors[i]);
    }
}
