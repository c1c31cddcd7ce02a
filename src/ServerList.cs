/*
 * Shows a server picker. show reads the table passed in under "serverlist", subscribes to the
 * ServerList.CloseMenu event and builds the view, and hide unsubscribes again, so each show should
 * be matched by a hide. UpdateView turns every "arealist" entry under the table's "content" into a
 * ServerItemInfo and fills the full grid with one prefab row per entry. It adds a separate row
 * when a "lastlogin" entry exists. Raising CloseMenu while the popup is shown closes it through
 * ClosePop.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class ServerList : KUIContent
{
    public ServerList() { }
    /// <summary>
    /// Event name used both to subscribe in show and to unsubscribe in hide; dispatching it while
    /// the popup is shown closes the popup.
    /// </summary>
    public static string CloseMenu = "ServerList.CloseMenu";
    private UIGrid recentGrid;
    private UIGrid allServerGrid;
    private UIWidget serverList;
    private UIWidget lastLoginServerList;
    /// <summary>
    /// Raw table from show's params; UpdateView reads content.arealist and content.lastlogin from
    /// it.
    /// </summary>
    private Hashtable serverListTable;
    /// <summary>
    /// Prefab instantiated once per server row in both grids; it must carry a ServerItem component,
    /// because each row is filled through its update call.
    /// </summary>
    public GameObject serverItemPref;
    public static ServerItemInfo curServerInfo;

    void Start()
    {

    }

    void Update()
    {

    }

    public override void Awake()
    {
        base.Awake();
        // Each lookup follows a fixed child path under this transform; a missing child makes Find
        // return null and the GetComponent call throw.
        serverList = this.transform.Find("Container/serverList").GetComponent<UIWidget>();
        lastLoginServerList = this.transform.Find("Container/lastLoginList").GetComponent<UIWidget>();
        allServerGrid = this.transform.Find("Container/serverList/serverScroller/Grid").GetComponent<UIGrid>();
        recentGrid = this.transform.Find("Container/lastLoginList/serverScroller/Grid").GetComponent<UIGrid>();
    }

    void OnCloseMenu(KBaseEvent<string,KEventArgs> args)
    {
        ClosePop();
    }

    public override void show(Params param)
    {
        base.show(param);
        serverListTable = param.Get("serverlist") as Hashtable;
        MessegeCenter.Instance.AddModelListenner(CloseMenu, OnCloseMenu);
        UpdateView();
    }

    public override void hide()
    {
        base.hide();
        MessegeCenter.Instance.RemoveModelListener(CloseMenu, OnCloseMenu);
	}

    public override void show()
    {
        base.show();
    }

    public void UpdateView()
    {
        List<ServerItemInfo> servers = new List<ServerItemInfo>();
        // Without a table or its "content" key nothing is rebuilt, so rows from an earlier call
        // stay on screen.
        if (serverListTable == null || !serverListTable.ContainsKey("content"))
        {
            return;
        }
        Hashtable serverTables = serverListTable["content"] as Hashtable;
        // This local hides the serverList field, which is why the widget is reached as
        // this.serverList below.
        ArrayList serverList = serverTables["arealist"] as ArrayList;
        for (int i = 0; i < serverList.Count; i++)
        {
            Hashtable item = serverList[i] as Hashtable;
            ServerItemInfo serverItem = new ServerItemInfo();
            serverItem.serverId = item["id"].ToString();
            serverItem.serverName = item["name"].ToString();
            serverItem.serverIp = item["sockethost"].ToString();
            // socketport must be integer text, or int.Parse throws and the rest of the view is not
            // built.
            serverItem.port = int.Parse(item["socketport"].ToString());
            servers.Add(serverItem);
        }

		// With a last-login entry the full list is moved down to y=221 to make room for that row.
		// Without one the recent panel is hidden and the list moves up to y=370. Calling this
		// again replaces the recent row, because recentGrid is cleared first.
		Hashtable ht = serverTables ["lastlogin"] as Hashtable;
		if (ht != null) {
			lastLoginServerList.gameObject.SetActive (true);
			this.serverList.transform.localPosition = new Vector3 (1, 221, 0);
			foreach (var child in recentGrid.GetChildList ())
			{
				recentGrid.RemoveChild (child);
				NGUITools.Destroy (child.gameObject);
			}
			// The last-login row is filled from the same four keys as an arealist entry, but only
			// this single row goes into recentGrid.
			GameObject obj = NGUITools.AddChild (recentGrid.gameObject, serverItemPref);
			ServerItem model = obj.GetComponent<ServerItem> ();
            Hashtable item = ht;
            ServerItemInfo serverItem = new ServerItemInfo();
            serverItem.serverId = item["id"].ToString();
            serverItem.serverName = item["name"].ToString();
            serverItem.serverIp = item["sockethost"].ToString();
            serverItem.port = int.Parse(item["socketport"].ToString());
            model.update(serverItem);
		} else {
			lastLoginServerList.gameObject.SetActive (false);
			this.serverList.transform.localPosition = new Vector3 (1, 370, 0);
		}
        refreshList(allServerGrid, servers);
    }

    /// <summary>
    /// Adds one prefab instance per server to the grid. The first loop removes and destroys
    /// each existing row before the new rows are added.
    /// </summary>
    private void refreshList(UIGrid grid, List<ServerItemInfo> serverInfoList)
    {
        foreach (var item in grid.GetChildList())
        {
            grid.RemoveChild(item);
            NGUITools.Destroy(item.gameObject);
        }
        foreach (var serverInfo in serverInfoList)
        {
            GameObject obj = NGUITools.AddChild(grid.gameObject, serverItemPref);
            ServerItem model = obj.GetComponent<ServerItem>();
            model.update(serverInfo);
        }
    }
}
