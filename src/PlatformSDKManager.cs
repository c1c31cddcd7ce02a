/*
 * Bridges to the Android activity: Start fetches currentActivity from the UnityPlayer Java class,
 * and CallActivity invokes a named Java method on it with one string argument, logging any
 * exception instead of throwing. DoLogin sends "onLogin" with a null argument.
 */
using UnityEngine;

public class PlatformSDKManager : MonoBehaviour {

    public static PlatformSDKManager Instance;
    private AndroidJavaClass jc;
    private AndroidJavaObject activity;

    public void DoLogin()
    {
        DoLoginByActivity();
    }
    public void DoLoginByActivity()
    {
        CallActivity("onLogin", null);
    }

    public void CallActivity(string activityName, string param = null)
    {
        try
        {
            // Before Start has run, activity is null, so the call fails and is only logged.
            activity.Call(activityName, param);
        }
        catch (System.Exception ex)
        {
            Debug.LogError("\n" + ex.ToString() + "\n");
        }
    }


    public void CallLoginResult(string uid, string uToken)
    {
        
    }
	// Use this for initialization
	void Start () {
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        if (jc != null)
        {
            Debug.Log("\nAndroidJavaClass Instance Success!");
        }

        activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

        if (activity != null)
        {
            Debug.Log("\nAndroidJavaObject Instance Success!");
        }
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
}
