/*
 * Static bridge from Unity to the native SDK on Android. Each call method first fetches the
 * current Unity activity through UnityPlayer.currentActivity if not already cached. It then calls
 * a Java method of fixed name on that activity, passing along a JSON or info string where the
 * method takes one. The static fields hold shared session and login state. Startup.logout clears
 * IsLogined and IsPlatformLogined and shows the login view again through the TGameLoginInc
 * instance.
 */
using UnityEngine;
using System.Collections;

public class TGameSDK : MonoBehaviour
{
	/// <summary>
	/// Stays null until the TGameLogin component has run Start; Startup.logout calls re_show
	/// through it.
	/// </summary>
	public static TGameLogin TGameLoginInc;
    public static TGameSDKCallBack TGameSDKCallBackInc;
    public static AndroidJavaObject Activity;
    public static string PartnerOpenId = string.Empty;
    public static string PartnerId = "XXX";
    public static string Version = "1.0.0";
    public static string Token = "YOUR_SDK_TOKEN";
    public static string SdkVersion = string .Empty;
   	public static string AccountId = string .Empty;
    public static string AppId = string.Empty;
    public static string AppAccountId=string .Empty;
    public static string AppSessionId = string .Empty;
    public static string SessionId = string.Empty;
    public static string UserId = string.Empty;
    public static string UserName = "TDD";
    public static string NickName = string .Empty;
    public static string SCURITYCODE = "YOUR_SECURITY_CODE";
    public static string AreaId = "test";
    public static string RoleLevel = "1";
    /// <summary>
    /// TGameLogin.on_release reads IsPlatformLogined and reinitializes the SDK while it is false;
    /// Startup.logout resets both flags to false.
    /// </summary>
    public static bool IsLogined = false;
    public static bool IsPlatformLogined = false;
    public static bool IsAppstoreReview = false;
    public static bool IsAppstorePayType = false;
    public static bool SDKDebug = true;
    public static string MainServerURL = "http://game-server.example/api2/";
    public static string IDFA = string.Empty;
    public static string MACAddress = string.Empty;
    public static Hashtable TokenNode = new Hashtable();
    public static Hashtable DeviceInfoNode = new Hashtable();
   	public static string AppstoreCallbackURL = string .Empty;

    public static void initTGameSDK() {
         Debug.Log("initTGameSDK");
        // Every wrapper repeats this lazy lookup, so any of them can be the first call; the lookup
        // uses AndroidJavaClass and therefore works only in an Android player.
        if (Activity == null)
        {
            initActivity();
        }

        Activity.Call("_initTGameSDK");
    }

    public static void loginTGameSDK() {
        if (Activity == null)
        {
            initActivity();
        }
        Activity.Call("_loginTGameSDK");
	}

    public static void logoutTGameSDK() {
        if (Activity == null)
        {
            initActivity();
        }
        Activity.Call("_logoutTGameSDK");
	}

    public static void buyTGameSDK(string _json) {
        if (Activity == null)
        {
            initActivity();
        }
        Activity.Call("_buyTGameSDK", _json);
    }

    public static void getDeviceInfo() {
        Debug.Log("getDeviceInfo");
        if (Activity == null)
        {
            initActivity();
        }
        Activity.Call("_getDeviceInfo");
    }

    public static void showCenterTGameSDK() {
        Debug.Log("showCenterTGameSDK");
        if (Activity == null)
        {
            initActivity();
        }
        Activity.Call("_showCenterTGameSDK");
    }

    public static void initActivity() {
        // The activity is cached in the static field, so later calls reuse it without another
        // lookup.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
        Activity =  jc.GetStatic<AndroidJavaObject> ("currentActivity");
    }

    public static void openOfficeUrl() {
        Debug.Log("openOfficeUrl");
        if (Activity == null)
        {
            initActivity();
        }
        Activity.Call("_openOfficeUrl");
    }

    public static void setUserInfo(string _info) {
        Debug.Log("setUserInfo");
        if (Activity == null)
        {
            initActivity();
        }
        Activity.Call("_setUserInfo", _info);
    }



    public static void escapeTGameSDK(){
        if (Activity == null)
        {
            initActivity();
        }
        Activity.Call("_escapeTGameSDK");
    }

    /// <summary>
    /// Returns the cached static value, which stays empty unless other code assigns it.
    /// </summary>
    public static string getIDFA() {
        return TGameSDK.IDFA;
    }

    public static string getMACAddress() {
        return TGameSDK.MACAddress;
    }



}
