/*
 * Login screen that shows the chosen server and account and starts a login. Login starts the
 * "LoginCommand" loading indicator and a one-second cool time. When that cool time ends,
 * LoginCallback sends the LoginCommand notification with the SDK account data. OnServerListRet
 * stores the server list, picks the last-used area or else the first listed one, saves it to
 * PlayerPrefs and marks the SDK as logged in. OnSelectItem is subscribed in Start and dropped in
 * Hide, and it updates the server label.
 */
using System;
using UnityEngine;

/// <summary>
/// The content of login panel ui.
///     define methods called by buiti-in mehtods(in the Unity supported script class) ,while there is some events take place
/// </summary>
public class LoginUIContent : BaseUIContent
{
	/// <summary>
	/// select item event name .
	/// </summary>
	public const string SelectItem = "LoginUIContent.SelectItem";

	public const string LoginPublicNotice = "LoginUIContent.PublicNotice";

	private GameObject UserNameInput; 

	private UILabel serverName;

	private UILabel versionCode;

	private UILabel accountName;

	private System.Collections.Hashtable serverlistInfo;
	public UILabel areaidLabel;

	public void Awake()
	{
		serverName = transform.Find("SelectServer/ServerLabel").GetComponent<UILabel>();
		versionCode = transform.Find("Label").GetComponent<UILabel>();
		accountName = transform.Find("UserNameInput/InputLabel").GetComponent<UILabel>();
		UserNameInput = findPanelChild("UserNameInput");
	}

	// Use this for initialization
	void Start () {
		string userName = PlayerPrefs.GetString("UserName");
		if (!string.IsNullOrEmpty(userName)) {
			UserNameInput.GetComponent<UIInput>().value = userName;
		}
		MessegeCenter.Instance.AddModelListenner(SelectItem, OnSelectItem);
		// Turns off the name field's collider so it cannot be clicked. The field is filled from
		// saved prefs here and from TGameSDK in OnServerListRet.
		UserNameInput.collider.enabled = false;
	}
	
	public void Hide()
	{
		MessegeCenter.Instance.RemoveModelListener(SelectItem, OnSelectItem);
	}

	// Update is called once per frame 
	void Update () {

	}

	public void Login()
	{
		LoadingMCManager.Instance.StartLoading("LoginCommand");
		// Waits one second before the request. Calls with isOver false do nothing.
		CoolTimeManager.Instance.addsCoolTime((float)1, LoginCallback);
	}
	
	private void LoginCallback(bool isOver, float leftTime)
	{
		if (isOver)
		{

			Params info = new Params();
			string puid = TGameSDK.AccountId;
			// An empty SDK account id sends nothing and only shows a notice.
			if (!string.IsNullOrEmpty(puid))
			{
				info.Set("puid", puid);
				info.Set("deviceId", "xxx");
				info.Set("platform", TGameSDK.PartnerId);
				info.Set("version", TGameSDK.Version);
				info.Set("token", TGameSDK.Token);
				SendNotification(LoginCommand.NAME, info);
				// The account id is saved only after a send, so that Start can prefill it next
				// time.
				PlayerPrefs.SetString("UserName", puid);
			}
			else
			{
				NoticeManager.Instance.PushNoticeList(new System.Collections.Generic.List<string>{"User Name Can not be empty"});
			}
		}
	}

	public void SelectServer()
	{
		Params info = new Params();
		info.Set("serverlist", serverlistInfo);
		GameObject pop = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.SelectServerView]);
		UIManager.Instance.PopUI(pop, info);
	}

	public void OnServerListRet(KEventArgs args)
	{
		serverlistInfo = args.Get("serverlist") as System.Collections.Hashtable;
		UserNameInput.GetComponent<UIInput>().value = TGameSDK.UserName;

		System.Collections.Hashtable content = serverlistInfo["content"] as System.Collections.Hashtable;
		System.Collections.Hashtable lastlogin = content["lastlogin"] as System.Collections.Hashtable;
		// With no lastlogin entry, the first area in arealist is used.
		if(lastlogin == null)
		{
			System.Collections.ArrayList list = content["arealist"] as System.Collections.ArrayList;
			lastlogin = list[0] as System.Collections.Hashtable;
		}
		//选择默认第一个区
		PlayerPrefs.SetString("ServerNameKey" , lastlogin["name"].ToString());
		// The id and port must be integer strings, or int.Parse throws.
		PlayerPrefs.SetInt("ServerId" , int.Parse(lastlogin["id"].ToString()));
		PlayerPrefs.SetString("ServerIPKey" , lastlogin["sockethost"].ToString());
		PlayerPrefs.SetInt("ServerPortKey" , int.Parse(lastlogin["socketport"].ToString()));
		
		serverName.text = lastlogin["name"].ToString();
		UserNameInput.GetComponent<UIInput>().value = TGameSDK.AccountId;
		versionCode.text = TGameSDK.Version;
		TGameSDK.IsLogined = true;
		// The AreaId set here is what LoginCommand puts into HPLogin.areaid.
		TGameSDK.AreaId = lastlogin["id"].ToString();
		TGameSDK.IsPlatformLogined = true;
		TGameSDK.TGameLoginInc.hide();
	}

	public void onServerSelectTest()
	{
		// Switches AreaId between "54" and "55", and any other value becomes "54"; the label then
		// shows the new id.
		if("54" == TGameSDK.AreaId)
			TGameSDK.AreaId = "55";
		else
			TGameSDK.AreaId = "54";

		areaidLabel.text = TGameSDK.AreaId + "区";
	}
	
	private void OnSelectItem(KBaseEvent<string,KEventArgs> args)
	{
		string serverName = args.data.Get("serverName").ToString();
		this.serverName.text = serverName;
	}

}
