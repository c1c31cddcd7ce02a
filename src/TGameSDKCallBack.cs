using UnityEngine;
using System.Collections;

/// <summary>
/// Receives the platform SDK's answers on the scene object "TGameSDKCallBack"; each answer is a
/// message with one JSON string whose "code" is "0" on success.
/// </summary>
public class TGameSDKCallBack : MonoBehaviour
{
    public void Start()
    {
        TGameSDK.TGameSDKCallBackInc = this;
    }

    private static Hashtable Decode(string json)
    {
        return (Hashtable)MiniJSON.MiniJSON.jsonDecode(json);
    }

    /// <summary>
    /// Replaces the node's entries with every field of the answer but its code.
    /// </summary>
    private static void Fill(Hashtable node, Hashtable data)
    {
        node.Clear();
        foreach (DictionaryEntry de in data)
        {
            if (de.Key.ToString() != "code")
            {
                node[de.Key] = de.Value;
            }
        }
    }

    public void onInitFinish(string json)
    {
        Hashtable data = Decode(json);
        if ("0" != data["code"].ToString())
        {
            // The SDK button stays shown, so a tap on it starts the init again.
            Debug.Log("onInitFinish failed: " + json);
            return;
        }
        TGameSDK.PartnerId = data["partner_id"].ToString();
        TGameSDK.SdkVersion = data["sdk_version"].ToString();
        TGameSDK.loginTGameSDK();
    }

    public void onLoginFinish(string json)
    {
        Hashtable data = Decode(json);
        if ("0" != data["code"].ToString())
        {
            Debug.Log("onLoginFinish failed: " + json);
            return;
        }
        TGameSDK.IsPlatformLogined = true;
        TGameSDK.PartnerOpenId = data["partner_open_id"].ToString();
        // tokenForm sends every TokenNode entry to public/token.
        Fill(TGameSDK.TokenNode, data);
        TGameSDK.TGameLoginInc.hide();
        SDKUtility.Instance.tokenForm();
        SDKUtility.Instance.noticeForm();
    }

    public void onLogoutFinish(string json)
    {
        Hashtable data = Decode(json);
        if ("0" != data["code"].ToString())
        {
            Debug.Log("onLogoutFinish failed: " + json);
            return;
        }
        MessegeCenter.Instance.Dispach(Startup.logoutSrt);
    }

    /// <summary>
    /// A purchase is never confirmed here: only its message is shown.
    /// </summary>
    public void onPayFinish(string json)
    {
        Hashtable data = Decode(json);
        NoticeManager.Instance.pushNotice(data["msg"].ToString());
    }

    /// <summary>
    /// Asked for once the account server has accepted the token, so the session that deviceInfo
    /// and configure send is known by then.
    /// </summary>
    public void onDeviceInfo(string json)
    {
        Hashtable data = Decode(json);
        if ("0" != data["code"].ToString())
        {
            Debug.Log("onDeviceInfo failed: " + json);
            return;
        }
        Fill(TGameSDK.DeviceInfoNode, data);
        TGameSDK.IDFA = data["idfa"].ToString();
        TGameSDK.MACAddress = data["mac"].ToString();
        SDKUtility.Instance.deviceInfo();
        SDKUtility.Instance.configure();
    }
}
