/*
 * Main-thread end of networking. The receive thread pushes decoded packets through AddEvent into
 * one of two lists. Each FixedUpdate swaps the lists under syncRoot and sends every queued packet
 * as a PureMVC notification named by its key. A reconnect request raised through ReLink is also
 * handled here: queued packets are discarded and a tip panel is shown whose OK button calls
 * StartReset. Awake must run before any packet arrives, because it sets Instance and creates the
 * lists.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 消息代理， 主要功能：用于网络消息缓存与派发
/// </summary>

public class NetEventsDelegate : MonoBehaviour {
    public Dictionary<string, Packet> eventMap;
    /// <summary>
    /// Lock shared by the receive thread and FixedUpdate. It guards writeIndex and appends to the
    /// list that writeIndex selects.
    /// </summary>
    public static object syncRoot = new object();
    public static NetEventsDelegate Instance;

    public ArrayList eventList;

    /// <summary>
    /// Index of the list AddEvent appends to. FixedUpdate flips it between 0 and 1 on every tick.
    /// </summary>
    private volatile int writeIndex;//写事件index
    private volatile int curIndex;//将要派发事件index

    private int curDealProtoIndex;
    //缓存双数组
    private List<KeyValuePair<string, Packet>>[] packetList;

    /// <summary>
    /// Set from the socket code through ReLink and consumed once by the next FixedUpdate.
    /// </summary>
    private bool IsReLink;//是否重新连接

    void Awake()
    {
        eventList = ArrayList.Synchronized(new ArrayList());
        Instance = this;
        packetList = new List<KeyValuePair<string, Packet>>[2];
        packetList[0] = new List<KeyValuePair<string, Packet>>();
        packetList[1] = new List<KeyValuePair<string, Packet>>();
    }

    /// <summary>
    /// 添加事件
    /// </summary>
    /// <param name="eventName">协议对应的消息类型</param>
    /// <param name="body">消息内容</param>
    public void AddEvent(string eventName, Packet body)
    {
        KeyValuePair<string, Packet> kp = new KeyValuePair<string, Packet>(eventName, body);
        lock (syncRoot)
        {
            // Holding the lock while choosing and appending keeps each packet from landing in a
            // list that FixedUpdate has just handed off for dispatch.
            packetList[writeIndex].Add(kp);
        }
    }

    /// <summary>
    /// 重新连接
    /// </summary>
    public void ReLink()
    {
        IsReLink = true;
    }

    /// <summary>
    /// 执行派发动作
    /// </summary>
    void FixedUpdate()
    {
        lock (syncRoot)
        {
            // After the swap, curIndex names the list filled since the last tick, and new packets
            // go to the other list. The dispatch loop below therefore runs without holding the
            // lock.
            curIndex = writeIndex;
            writeIndex = 1 - writeIndex;
        }
        if (IsReLink)
        {
            IsReLink = false;
            // Replacing both lists drops every packet still queued. The return skips dispatch for
            // this tick.
            packetList = new List<KeyValuePair<string, Packet>>[2];
            packetList[0] = new List<KeyValuePair<string, Packet>>();
            packetList[1] = new List<KeyValuePair<string, Packet>>();
            Params data = new Params();
            data.Set("title", DataManager.Instance.parseLanSymbol("@SocketOutTitle"));
            data.Set("text", DataManager.Instance.parseLanSymbol("@SocketOutContent"));
            // TipPanel calls StartReset when the player presses OK.
            data.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(StartReset));
            ApplicationFacade.GetInstance().SendNotification("ShowTipPanel", data);
            return;
        }
        if (packetList[curIndex].Count > 0)
        {
            //派发事件
            foreach (KeyValuePair<string, Packet> kp in packetList[curIndex])
            {
                // Each notification has its own try, so a failing handler is logged and the rest
                // of the batch is still sent.
                try
                {
                    ApplicationFacade.GetInstance().SendNotification(kp.Key, kp.Value);
                }
                catch (Exception ex)
                {
                    Debug.LogError(ex.ToString());
                }
               
            }
            // The list is emptied here, before a later swap makes it the write target again.
            packetList[curIndex].Clear();
        }
    }

    /// <summary>
    /// Builds the login parameters, with puid taken from the saved UserName preference, and sends
    /// them as ReLoadingCommand.
    /// </summary>
    public void StartReset()
    {
        Params data = new Params();
        RoleModel rm = ModelManager.Instance.GetModel<RoleModel>();
        data.Set("puid", PlayerPrefs.GetString("UserName"));
        data.Set("deviceId", "xxx");
        data.Set("platform", "x360");
        data.Set("version", "1.0");
        data.Set("token", "sdasdasd");
        ApplicationFacade.GetInstance().SendNotification("ReLoadingCommand", data);
    }

    public void OnApplicationQuit()
    {
        // Destory clears IsDropping before closing the socket. The receive error caused by the
        // close therefore does not raise the reconnect prompt.
        PacketManager.getInstance().Destory();
    }
}
