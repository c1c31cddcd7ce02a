/*
 * Mediator for MainContain that registers interest only in CHANGE_SCENE, whose value is
 * "MainContainMediator.CHANGE_SCENE". It forwards the notification body, cast to Params, to
 * MainContain.ChangeScene. MainPage's scene buttons send this notification with an "ID" entry
 * naming the target scene.
 */
using System;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;


public class MainContainMediator : Mediator
{
	public new const string NAME = "MainContainMediator";
	public const string CHANGE_SCENE=NAME+".CHANGE_SCENE";
 	private static Dictionary<String, int> dm;


	public   MainContainMediator(MainContain view) : base(NAME, view) 
	{
	}

	public override void OnRegister()
	{
		base.OnRegister();
	}

	public override IList<String> ListNotificationInterests()
    {
		return new string[] { CHANGE_SCENE };
    }

	new public MainContain ViewComponent
	{
		get
		{
			// The as-cast yields null if the registered view is not a MainContain.
			return base.ViewComponent as MainContain;
		}
	}

    public override void HandleNotification(  INotification note )
    {
		Params param = note.Body as Params;
        switch ( note.Name )
        {
			case CHANGE_SCENE:{
				ViewComponent.ChangeScene(param);
				break;
			}

			default: 
				break;
        
		}


    }
}
