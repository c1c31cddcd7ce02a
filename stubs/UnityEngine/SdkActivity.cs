// Stand-in for the Android platform SDK's activity
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text.Json;
using UnityEngine.Host;

namespace UnityEngine
{
    /// <summary>
    /// Answers the game's SDK calls with canned replies sent as JSON to the TGameSDKCallBack
    /// object: init, logout and device info succeed, login succeeds with the SDK_ACCOUNT
    /// environment account (default player1) and a random token, and purchases always fail.
    /// </summary>
    internal sealed class SdkActivity : AndroidJavaObject
    {
        internal static readonly SdkActivity Current = new SdkActivity();

        const string CallbackObject = "TGameSDKCallBack";

        SdkActivity() : base("com.unity3d.player.UnityPlayerActivity") { }

        internal override void OnCall(string methodName, object[] args)
        {
            switch (methodName)
            {
                case "_initTGameSDK":
                    Answer("onInitFinish", new Dictionary<string, object> { { "code", 0 }, { "partner_id", "1" }, { "sdk_version", "1.0" } });
                    break;
                case "_loginTGameSDK":
                    string account = Setting("SDK_ACCOUNT", "player1");
                    string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
                    Answer("onLoginFinish", new Dictionary<string, object> { { "code", 0 }, { "partner_open_id", account }, { "username", account }, { "token", token } });
                    break;
                case "_logoutTGameSDK":
                    Answer("onLogoutFinish", new Dictionary<string, object> { { "code", 0 } });
                    break;
                case "_buyTGameSDK":
                    Answer("onPayFinish", new Dictionary<string, object> { { "code", 1 }, { "msg", "unpaid" } });
                    break;
                case "_getDeviceInfo":
                    Answer("onDeviceInfo", new Dictionary<string, object> { { "code", 0 }, { "idfa", "" }, { "mac", "00:00:00:00:00:00" }, { "device", "standin" } });
                    break;
                case "_showCenterTGameSDK":
                case "_openOfficeUrl":
                case "_setUserInfo":
                case "_escapeTGameSDK":
                    Debug.Log("SDK: " + methodName);
                    break;
                default:
                    base.OnCall(methodName, args);
                    break;
            }
        }

        static string Setting(string name, string fallback)
        {
            string v = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(v) ? fallback : v;
        }

        // Unity's UnitySendMessage, delivered on the next frame.
        static void Answer(string method, Dictionary<string, object> answer)
        {
            string json = JsonSerializer.Serialize(answer);
            Engine.Post(delegate
            {
                GameObject go = GameObject.Find(CallbackObject);
                if (go == null) Debug.Log("SDK: no object " + CallbackObject + " for " + method);
                else Engine.SendMessage(go, method, json);
            });
        }
    }
}
