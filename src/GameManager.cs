/*
 * Keeps a single Instance set in Awake, one focus object with its lost-focus callback, and a
 * per-object table of click callbacks.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameManager : MonoBehaviour {
    public delegate void CallBack();
    public delegate void UploadPhotoCallBack(object[] param);

    protected static bool isTouch = false;

	public static   GameManager Instance  = null;
	
	private Dictionary<GameObject,CallBack> clickDelegate
		   = new Dictionary<GameObject,CallBack>();
	
	private  GameObject focusObject; // 焦点对象

    public GameObject SetFocus {
        get {
            return focusObject;
        }
        set {
            focusObject = value;
        }
    }

	private CallBack callback;
	
	// Use this for initialization
	void Awake () {
		Instance = this;
	}

    void Start() {

    }
	

    #region 失去焦点处理
    /// <summary>
    /// 添加焦点处理
    /// </summary>
    /// <param name="obj">焦点对象</param>
    /// <param name="callback">失去焦点回调函数</param>
    public void addLostFocusHandle(GameObject obj,CallBack callback) {
		addLostFocusHandle(obj,callback,false);
	}
	
    /// <summary>
    /// Only one focus is tracked: a new object and callback replace the previous pair, and a null
    /// object or null callback leaves the pair unchanged.
    /// </summary>
    public void addLostFocusHandle(GameObject obj,CallBack callback,bool isParent){
        if (obj != null && callback != null) {
            this.focusObject = obj;
            this.callback = callback;
        }
    }

	/// <summary>
	/// 移除焦点处理
	/// </summary>
	/// <param name="obj">焦点对象</param>
	public void removeLostFocusHandle(GameObject obj){
		// Clears the pair only when obj is the current focus, so removing a stale object leaves a
		// newer focus in place.
		if(obj != null && callback != null && focusObject == obj) {
			focusObject = null;
			callback = null;
		}
	}
    #endregion


    #region 物体点击处理
	public void addClickHandle(GameObject eventObject, CallBack clickCallBack) {
        // The first callback registered for an object wins. Later adds are ignored until
        // removeClickHandle drops the entry.
        if (!clickDelegate.ContainsKey(eventObject)) {
		  clickDelegate.Add(eventObject,clickCallBack);
        }
	}

	public void removeClickHandle(GameObject eventObject) {
        if (clickDelegate.ContainsKey(eventObject)) {
		  clickDelegate.Remove(eventObject);        
        }
	}
    #endregion
	
	// Update is called once per frame
	void Update () {
    }
	
    private void ClickCheck() {
	}
}
