/*
 * Defines event carriers: a typed event paired with a payload, a string-keyed argument bag with
 * fixed key names, and a UI event whose type is a string and whose payload is Params.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.InteropServices;


public class KBaseEvent<Ttype, Tdata>  {
    //事件类型
    public Ttype eventType;
    //数据
    public Tdata data;
    public KBaseEvent(Ttype eventType, [Optional]Tdata data) {
        this.eventType = eventType;
        this.data = data;
    }

    /// <summary>
    /// Passes default(Tdata), so the payload is null for reference types and zero for value types.
    /// </summary>
    public KBaseEvent(Ttype eventType) :this(eventType, default(Tdata)) {
    }
}

public class KEventArgs : EventArgs {
    public const string TARGET_PARAM = "KEventArgs.TARGET";
	public const string DELTAPOSITION_PARAM = "KEventArgs.DELTAPOSITION_PARAM";
	public const string GESTURE_PARAM = "KEventArgs.GESTURE_PARAM";
    public Dictionary<string,object> data;
    public KEventArgs() {
        data = new Dictionary<string,object>();
    }

    public void Set(string key,object value) {
        data[key] = value;
    }

    /// <summary>
    /// Uses the dictionary indexer, so reading a key that was never Set throws
    /// KeyNotFoundException.
    /// </summary>
    public object Get(string key) {
        return data[key];
    }
}



public class KUIEvent : KBaseEvent<string, Params> {
    public const string CLICK_EVENT = "KUIEvent.CLICK_EVENT";

    public KUIEvent(string eventType, Params data = null)
        : base(eventType, data) {
        this.eventType = eventType;
        this.data = data;
    }
	
	void Update () {
		
	}
}
