/*
 * Notice popup whose title and content come either from the Params given to show or, when there is
 * no TYPE entry, from the main server. formWeb builds a signed, URL-escaped request and runs
 * _http_request as a coroutine, which fills the labels once the response arrives.
 */
using UnityEngine;
using System;
using System.Collections;

using System.Collections.Generic;

public class PublicNotice : KUIContent
{
    public UILabel content;

    public UILabel title;

    void Awake()
    {
        base.Awake();
    }

    #region 新服务器接口

    public void formWeb()
    {
        Dictionary<string, string> ht = new Dictionary<string, string>();
        ht["version"] = TGameSDK.Version;
        ht["sdkversion"] = TGameSDK.SdkVersion;
        ht["partner_id"] = TGameSDK.PartnerId;

        // The query code is the JSON of the version fields followed directly by their signature,
        // and the whole string is URL-escaped.
        StartCoroutine(_http_request(TGameSDK.MainServerURL + "public/init/?code="
            + WWW.EscapeURL(MiniJSON.MiniJSON.jsonEncode(ht) + main_server_sign_step_1(ht))));
    }

    /// <summary>
    /// The security code is placed before and after the JSON of the data, the whole string is
    /// uppercased, and its MD5 is returned.
    /// </summary>
    private string main_server_sign_step_1(Dictionary<string, string> data)
    {
        string tmp = TGameSDK.SCURITYCODE + MiniJSON.MiniJSON.jsonEncode(data) + TGameSDK.SCURITYCODE;
        return MD5.create(tmp.ToUpper());
    }

    private IEnumerator _http_request(string _URL_LINK)
    {
        Debug.Log(_URL_LINK);
        WWW www = new WWW(_URL_LINK);
        // The coroutine waits here until the WWW download has finished.
        yield return www;
        Debug.Log(www.text);
        Hashtable data = (Hashtable)MiniJSON.MiniJSON.jsonDecode(www.text);
        string code = data["code"].ToString();
        // The labels change only when the response code is "0", and only the first notice in the
        // list is used; otherwise the previous text stays.
        if ("0" == code)
        {
            Hashtable con = (Hashtable)data["content"];
            ArrayList list = (ArrayList)con["noticelist"];
            Hashtable item = (Hashtable)list[0];   // 只取第一条

            // 显示
            title.text = item["title"].ToString();
            content.text = item["content"].ToString();
        }
    }
    #endregion


    public override void show(Params param)
    {
		base.show(param);
        string txt = string.Empty;
        if (param.Get("TYPE")!=null)
        {
            title.text = param.Get("title").ToString();
            txt = param.Get("text").ToString();
            content.text = txt;
        }
        else
        {
            formWeb();
        }

       
    }

    /// <summary>
    /// Empty override, so base.hide does not run; the popup is closed through OnClickClose, which
    /// asks UIManager to hide it.
    /// </summary>
    public override void hide()
    {    
    }
    public void OnClickClose()
    {
        UIManager.Instance.HidePop(this.gameObject);
    }   
}
