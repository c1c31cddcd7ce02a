/*
 * Base for client data models. It holds a value object and an event dispatcher supplied by
 * InitModel, relays PureMVC notifications through ApplicationFacade, and parses
 * "id_count|id_count" strings into dictionaries.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using PureMVC.Interfaces;

public class BaseModel
{
	/// <summary>
	/// Null until InitModel runs, so Dispach must not be called before then.
	/// </summary>
	protected KEventDispatcher<string> kDispatcher = null;
    protected DataManager dataManager { get { return DataManager.Instance; } }
    protected FreeTypeFontParser freeTypeFontParser { get { return FreeTypeFontParser.GetInstance(); } }
	protected object vo;
	
	protected void Dispach(string eventName, KEventArgs args)
	{
		kDispatcher.Dispach(eventName, args);	
	}
	
	protected void Dispach(string eventName)
	{
		kDispatcher.Dispach(eventName, null);	
	}

	protected ApplicationFacade facade {get {return ApplicationFacade.GetInstance();}}

	protected IMediator RetrieveMediator(string mediatorName)
	{
		return facade.RetrieveMediator(mediatorName);
	}
	
	public void SendNotification(string notificationName)
	{
		facade.SendNotification(notificationName);
	}
	
	public void SendNotification(string notificationName, object body)
	{
		facade.SendNotification(notificationName, body);
	}
	
	public virtual void InitModel(KEventDispatcher<string> kDispatcher)
	{
		this.kDispatcher = kDispatcher;
	}
	
	public virtual void InitVO(BaseVO vo)
	{
		this.vo = vo;
	}
	
	/// <summary>
	/// Clears the model before subclasses parse the protobuf message, so data from the previous
	/// message does not carry over.
	/// </summary>
	public virtual void ParseExtensible(IExtensible extensible)
	{
		Clear();
	}
	
	public virtual void Clear()
	{
		
	}
	
	public object getVO()
	{
		return vo;
	}
	
	/// <summary>
	/// Example: "101_2|205_1" gives {101: 2, 205: 1}. An entry without exactly two parts is logged
	/// and skipped, a repeated id throws from Dictionary.Add, and null or empty input returns an
	/// empty dictionary.
	/// </summary>
	public static Dictionary<int,int> getMultiItems(string str)
	{
		Dictionary<int,int> res = new Dictionary<int, int>();
		if(str==null||string.Empty == str)
		{
			return res;
		}
		string[] items = str.Split(new char[1]{'|'},System.StringSplitOptions.RemoveEmptyEntries);
	
		if(items.Length>0)
		{
			string[] subStr;
			foreach (var item in items) {
				subStr = item.Split(new char[1]{'_'},System.StringSplitOptions.RemoveEmptyEntries);
				if(subStr.Length == 2)
				{
					res.Add(int.Parse(subStr[0]), int.Parse(subStr[1]));
				}
				else
				{
					Debug.LogError("str格式错误! "+str);
				}
			}
		}
		
		return res;
	}
}
