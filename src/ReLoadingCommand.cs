/*
 * Returns the game to the login flow. It removes the battle, map and arena mediators by name,
 * hides the main menu, rebuilds the BagEquipList pool, clears the models, resets the facade and
 * the packet manager, and finally sends LoginCommand with the original notification body.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
public class ReLoadingCommand : MacroCommand
{
	public new const string NAME = "ReLoadingCommand";
	public ReLoadingCommand()
	{
	}

   
     public override void Execute(INotification notification)
    {
		 ApplicationFacade.GetInstance().RemoveMediator("BattleViewMediator");
		 ApplicationFacade.GetInstance().RemoveMediator("MapViewMediator");
		 ApplicationFacade.GetInstance().RemoveMediator("ArenaChallengeViewMediator");
		 ApplicationFacade.GetInstance().RemoveMediator("ArenaRankViewMediator");
		 ApplicationFacade.GetInstance().RemoveMediator("ArenaExchangeViewMediator");
		 ApplicationFacade.GetInstance().RemoveMediator("PlayerArenaInfoBarMediator");
		UIManager.Instance.HidePanel(UIManager.UIType.MainMenu, true);

		ReInitPool();
		ModelManager.Instance.ClearModel();
		ApplicationFacade.ResetInstance();
		PacketManager.getInstance().Destory();
		SendNotification("LoginCommand",notification.Body);
		
    }

	private void ReInitPool()
	{
		PoolManager.Pools.Destroy("BagEquipList");
		GameObject go=new GameObject("Pool");
		SpawnPool spawnPool= go.AddComponent<SpawnPool>();
		// The new SpawnPool is taken out of Pools, given the BagEquipList name, and added back so
		// that it is registered under that name.
		PoolManager.Pools.Remove(spawnPool);
		spawnPool.poolName = "BagEquipList";
		PoolManager.Pools.Add(spawnPool);
	}
 
}
