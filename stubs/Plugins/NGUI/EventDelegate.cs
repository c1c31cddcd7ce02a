// Stand-in for NGUI's EventDelegate: a callback, or a method named on a target that a view wires.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;
    Callback mCachedCallback;

    public EventDelegate() { }

    public EventDelegate(Callback call) { mCachedCallback = call; }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        mMethodName = methodName;
    }

    public bool Execute()
    {
        if (mCachedCallback == null && mTarget != null && !string.IsNullOrEmpty(mMethodName))
        {
            for (Type t = mTarget.GetType(); t != null && mCachedCallback == null; t = t.BaseType)
            {
                // Only parameterless methods that return void are bound here, whereas NGUI's
                // EventDelegate can also bind methods that take parameters.
                MethodInfo m = t.GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null && m.ReturnType == typeof(void))
                    mCachedCallback = (Callback)Delegate.CreateDelegate(typeof(Callback), mTarget, m);
            }
        }
        if (mCachedCallback == null) return false;
        mCachedCallback();
        return true;
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        EventDelegate del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count; ++i)
            if (list[i] != null) list[i].Execute();
    }
}
