/*
 * Ends the session in a fixed order. It removes the named mediators and hides the main menu. It
 * then rebuilds the "BagEquipList" pool, clears the models, resets the facade and destroys the
 * packet connection. Last, it shows the login panel.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;


public class LogoutCommand : BaseCommand
{

	public const string NAME = "LogoutCommand";
	

    public override void Execute(INotification notification)
    {
		ApplicationFacade.GetInstance().RemoveMediator("BattleViewMediator");
		ApplicationFacade.GetInstance().RemoveMediator("MapViewMediator");
		ApplicationFacade.GetInstance().RemoveMediator("ArenaChallengeViewMediator");
		ApplicationFacade.GetInstance().RemoveMediator("ArenaRankViewMediator");
		ApplicationFacade.GetInstance().RemoveMediator("ArenaExchangeViewMediator");
		ApplicationFacade.GetInstance().RemoveMediator("PlayerArenaInfoBarMediator");

		ApplicationFacade.GetInstance().RemoveMediator("CampWarViewMediator");
		ApplicationFacade.GetInstance().RemoveMediator("MainContainMediator");
		UIManager.Instance.HidePanel(UIManager.UIType.MainMenu,true);
        ReInitPool();
		ModelManager.Instance.ClearModel();
		ApplicationFacade.ResetInstance();
        PacketManager.getInstance().Destory();
		UIManager.Instance.ShowPanel(UIManager.UIType.Login);
    }

    private void ReInitPool()
    {
        // Destroys the old "BagEquipList" pool and puts a new empty SpawnPool on a fresh "Pool"
        // object. It is removed from Pools before it is renamed and added, so it is listed under
        // the new name.
        PoolManager.Pools.Destroy("BagEquipList");
        GameObject gameObject = new GameObject("Pool");
        SpawnPool spawnPool = gameObject.AddComponent<SpawnPool>();
        PoolManager.Pools.Remove(spawnPool);
        spawnPool.poolName = "BagEquipList"; 
        PoolManager.Pools.Add(spawnPool);
    }
}
