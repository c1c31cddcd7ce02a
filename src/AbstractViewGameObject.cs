/*
 * Base for views that wrap a scene GameObject instead of being a component. The constructor takes
 * the object from a Transform and at once rewrites every UILabel in its subtree that holds an '@'
 * key, using text from DataManager. Show and Hide toggle the object's active state. The other
 * members forward to the data, model and network singletons, and to ApplicationFacade for
 * mediators and notifications.
 */
using UnityEngine;
using PureMVC.Interfaces;
using System;

public abstract class AbstractViewGameObject
{
	protected GameObject viewGameObject;

	public AbstractViewGameObject(Transform trans)
	{
		viewGameObject = trans.gameObject;
		InitializeLangText(viewGameObject.transform);
	}

	/// <summary>
	/// 视图的数据管理类,用来管理与该视图相关的数据
	/// </summary>
	protected DataManager dataManager
	{
		get
		{
			return DataManager.Instance;
		}
	}

	protected ModelManager modelManager
	{
		get
		{
			return ModelManager.Instance;
		}
	}

	/// <summary>
	/// 视图的网络数据通信类，用来发送或接收与该视图相关的数据
	/// </summary>
	protected PacketManager packetManager
	{
		get
		{
			return PacketManager.getInstance();
		}
	}

	/// <summary>
	/// 显示当前界面
	/// </summary>
	public virtual void Show()
	{
		viewGameObject.SetActive(true);
	}

	/// <summary>
	/// 隐藏当前界面
	/// </summary>
	public virtual void Hide()
	{
		viewGameObject.SetActive(false);
	}

	/// <summary>
	/// 根据key值替换该节点及其子节点上的多语言文本
	/// </summary>
	/// <param name="trans">Trans.</param>
	protected void InitializeLangText(Transform trans)
	{
		ReplaceLangText(trans);
		// Children are walked depth-first. A child with children of its own is replaced once by
		// the recursive call, which starts with its root, and once more by the line after it.
		foreach (Transform tran in trans)
		{
			if (tran.childCount > 0)
			{
				InitializeLangText(tran);
			}
			ReplaceLangText(tran);
		}
	}

	protected void ReplaceLangText(Transform trans)
	{
		UILabel key = trans.GetComponent<UILabel>();
		String label = null;
		//替换语言标签
		if (key != null && key.text.Contains("@"))
		{
            //替换换行后的内容
            if (key.text.Contains("\n")) //替换换行后的多语言文本 key for example:Hello\n@learning
            {
                // Multi-line case: "Hello\n@learning" splits into "Hello" and "@learning". "Hello"
                // is copied back with its newline, and "@learning" is looked up and replaced by
                // its text. No newline is added after the last line.
                string[] result = key.text.Split('\n');
                key.text = string.Empty; 

                for (int i = 0; i < result.Length; i++)
                {
                    if (!result[i].Contains("@"))
                    {
                        key.text += (i == result.Length - 1) ? result[i] : result[i] + "\n";
                        continue;
                    }
                    // The key runs from the first '@' to the end of that line, so text before the
                    // '@' is kept and everything after it counts as part of the key.
                    label = DataManager.Instance.parseLanSymbol(result[i].Substring(result[i].IndexOf("@")));
                    if (i == result.Length - 1)
                    {
                        key.text += result[i].Replace(result[i].Substring(result[i].IndexOf("@")), label);
                    }
                    else
                    {
                        key.text = key.text + result[i].Replace(result[i].Substring(result[i].IndexOf("@")), label) + "\n";
                    }
                }
            }
            else //普通的多语言文本替换
            {
                label = DataManager.Instance.parseLanSymbol(key.text.Substring(key.text.IndexOf("@")));
                key.text = key.text.Replace(key.text.Substring(key.text.IndexOf("@")), label);
            }
		}
	}

	protected String GetLangValue(String key)
	{
		return dataManager.parseLanSymbol(key);
	}

	/// <summary>
	/// 注册界面交互类。
	/// </summary>
	protected void RegisterMediator(IMediator mediator)
	{
		ApplicationFacade.GetInstance().RegisterMediator(mediator);
	}

	/// <summary>
	/// 发送消息。
	/// </summary>
	/// <param name="notificationName">用来标识这条消息的名称。 
	protected void SendNotification(string notificationName)
	{
		ApplicationFacade.GetInstance().SendNotification(notificationName);
	}

	/// <summary>
	/// 发送消息。
	/// </summary>
	/// <param name="notificationName">用来标识这条消息的名称。 
	/// <param name="body">用来携带消息中的数据信息。 
	protected void SendNotification(string notificationName, object body)
	{
		ApplicationFacade.GetInstance().SendNotification(notificationName, body);
	}
}
