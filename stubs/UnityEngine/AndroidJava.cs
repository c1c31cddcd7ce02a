// Stand-in for UnityEngine.AndroidJavaClass/AndroidJavaObject: the player class hands out the SDK's stand-in activity.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal readonly string m_ClassName;

        internal AndroidJavaObject(string className) { m_ClassName = className; }

        public void Call(string methodName, params object[] args) { OnCall(methodName, args); }

        internal virtual void OnCall(string methodName, object[] args)
        {
            Debug.LogWarning("AndroidJavaObject " + m_ClassName + ": no method " + methodName);
        }

        public T GetStatic<T>(string fieldName)
        {
            // Only UnityPlayer.currentActivity is answered; any other field logs a warning and
            // returns default instead of reading Java.
            if (m_ClassName == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" && typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)SdkActivity.Current;
            Debug.LogWarning("AndroidJavaObject " + m_ClassName + ": no static field " + fieldName);
            return default(T);
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
