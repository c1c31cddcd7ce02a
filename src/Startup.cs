/*
 * Entry point of the client: Start loads the config data, fires the Startup notification,
 * subscribes logout to Startup.logout and initializes the native SDK. logout sends LogoutCommand,
 * then clears the equipment pool, the loaded data, the message center and the SDK login flags. It
 * then re-shows the login view and reloads the scene at build index 0.
 */
using System;
using UnityEngine;

public class Startup : BaseUIContent
{
    public static String logoutSrt = "Startup.logout";
    // Use this for initialization
    void Start()
    {
        DataManager.Instance.Load();
        ApplicationFacade.GetInstance().SendNotification("Startup");
        MessegeCenter.Instance.AddModelListenner(logoutSrt, logout);
        Debug.Log("SDK");
        TGameSDK.initTGameSDK();
    }

    public void gameStart(){
        DataManager.Instance.Load();
        ApplicationFacade.GetInstance().SendNotification("Startup");
    }

    public void logout(KBaseEvent<string, KEventArgs> args){
         Params pname = new Params();
        ApplicationFacade.GetInstance().SendNotification("LogoutCommand");
		// Clears the BagEquipList pool that InitCommand.InitPool creates again when no Pool object
		// exists.
		PoolManager.Pools.Destroy("BagEquipList");
        DataManager.Instance.Destroy();
        MessegeCenter.Instance.ResetCenter();
        TGameSDK.IsLogined = false;
        TGameSDK.IsPlatformLogined = false;
        TGameSDK.TGameLoginInc.re_show();
        Application.LoadLevel(0);
    }

}
