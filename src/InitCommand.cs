/*
 * Startup command that first makes sure the singleton managers exist, then creates the
 * BagEquipList spawn pool. After that it either shows the login panel or, when the static debug
 * flag is set, sends LoginCommand with fixed test parameters. The order matters because showing
 * the login panel goes through UIManager.Instance, which InitializeManagers may create.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

public class InitCommand : MacroCommand
{
    public static bool debug = false;

    public override void Execute(INotification notification)
    {
        InitializeManagers();
        InitPool();
   		if(debug)
	        LoginForDebug();
		else
			UIManager.Instance.ShowPanel(UIManager.UIType.Login);
    }

    protected void LoginForDebug()
    {
        Params p = new Params();
        p.Set("puid", "test1");
        p.Set("deviceId", "xxx");
        p.Set("platform", "x360");
        p.Set("version", "1.0");
        p.Set("token", "sdasdasd");
        SendNotification("LoginCommand", p);
    }
	
	protected void InitPool()
	{
		GameObject poolCheck = GameObject.Find("Pool");
		if (poolCheck == null)
		{
			// Reached only when no Pool object exists; any registered BagEquipList pool is
			// destroyed before the new one takes that name.
			PoolManager.Pools.Destroy("BagEquipList");
 			GameObject pool = new GameObject("Pool");
			SpawnPool sp = pool.AddComponent<SpawnPool>();
			// Removed and re-added so that, after the rename, the registry holds the pool under
			// BagEquipList.
			PoolManager.Pools.Remove(sp);
			sp.poolName = "BagEquipList";
			PoolManager.Pools.Add(sp);
		}
	}

    protected void InitializeManagers()
    {
        // Precondition: a GameObject named Manager exists whenever any Instance below is null.
        // Each component is added only when its Instance is null, and NoticeManager.Init runs only
        // when that manager is created.
        GameObject managers = GameObject.Find("Manager");
        if (CoolTimeManager.Instance == null)
        {
            CoolTimeManager.Instance = managers.AddComponent<CoolTimeManager>();
        }
        if (NetEventsDelegate.Instance == null)
        {
            NetEventsDelegate.Instance = managers.AddComponent<NetEventsDelegate>();
        }
        if (UIManager.Instance == null)
        {
            UIManager.Instance = managers.AddComponent<UIManager>();
        }
        if (NoticeManager.Instance == null)
        {
            NoticeManager.Instance = managers.AddComponent<NoticeManager>();
            NoticeManager.Instance.Init();
        }
        if (LoadingMCManager.Instance == null)
        {
            LoadingMCManager.Instance = managers.AddComponent<LoadingMCManager>();
        }


    }
}
