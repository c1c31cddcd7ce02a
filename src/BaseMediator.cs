/*
 * Mediator base whose properties fetch the font parser, packet manager, model manager and player
 * model on every access. Nothing is cached, so each access reflects the current singletons.
 */
using UnityEngine;
using PureMVC.Patterns;

public class BaseMediator : Mediator
{
	public BaseMediator(string name)
		: base(name)
	{

	}

	public BaseMediator(string name,object view)
		: base(name,view)
	{
		
	}

	protected FreeTypeFontParser freeTypeFonrParser
	{
		get
		{
			return FreeTypeFontParser.GetInstance();
		}
	}

	/// <summary>
	/// 视图的网络数据通信类，用来发送或接收与该视图相关的数据
	/// </summary>
	protected PacketManager packetManager
	{
		get
		{
			return PacketManager.getInstance ();
		}
	}

	protected ModelManager modelManager
	{
		get
		{
			return ModelManager.Instance;
		}
	}

	protected PlayerBasicInfoModel playerInfoModel
	{
		get
		{
			return modelManager.GetModel<PlayerBasicInfoModel>();
		}
	}
}
