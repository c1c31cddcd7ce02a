/*
 * Shows one server in the server list and handles a click on it. update stores a ServerItemInfo
 * and shows its name followed by "服". A click makes it the current server, saves it to
 * PlayerPrefs, sets TGameSDK.AreaId and dispatches the select and close-menu events; update must
 * run before any click.
 */
using UnityEngine;

public class ServerItem : KUIContent {

	public UILabel label;

	public UIButton button;
	
	ServerItemInfo itemInfo;
	
	void Start () {
		
	}
	
	void Update () {
	
	}

	void Awake() {
		base.Awake();
		// Expects a child named "Label" and a UIButton on this same object.
		label = transform.Find("Label").GetComponent<UILabel>();
		button = transform.GetComponent<UIButton>();
		UIEventListener.Get(button.gameObject).onClick = delegate(GameObject go) {
			chooseServer();
		};
		
	}
	
	private void chooseServer(){
		
			ServerList.curServerInfo = itemInfo;
			
			PlayerPrefs.SetString("ServerNameKey",itemInfo.serverName);
			// serverId is stored as a string, so it must parse as an integer here, while AreaId
			// below keeps the string form.
			PlayerPrefs.SetInt("ServerId",int.Parse(itemInfo.serverId));
			
			PlayerPrefs.SetString("ServerIPKey",itemInfo.serverIp);
			PlayerPrefs.SetInt("ServerPortKey",itemInfo.port);
			
			KEventArgs args = new KEventArgs();
			args.Set("serverName",itemInfo.serverName);
			
			TGameSDK.AreaId = itemInfo.serverId.ToString();//area_id,,,
			MessegeCenter.Instance.Dispach("LoginUIContent.SelectItem",args);
			MessegeCenter.Instance.Dispach(ServerList.CloseMenu,args);
			
	}
	
	internal void update(ServerItemInfo itemInfo) {
		this.itemInfo = itemInfo;
		label.text = itemInfo.serverName + "服";
	}
}

public class ServerItemInfo {
	
	public string serverName;
	public string serverId;
	public string serverIp;
	public int port;
}
