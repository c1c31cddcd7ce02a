/*
 * Opens the connection through PacketManager.init. It then sends opcode 1000 with an HPLogin
 * message built from the Params body's puid, deviceId, platform, version and token, plus
 * TGameSDK.AreaId.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Login;
using ProtoBuf;
using System;


public class LoginCommand : BaseCommand {

    public const string NAME = "LoginCommand";

    private int acceptNum;

    public override void Execute(INotification notification)
    {
		base.Execute (notification);
		try
		{
			PacketManager.getInstance().init();
		}catch(Exception)
		{
			Params _tipInfo = new Params();
			_tipInfo.Set("title", DataManager.Instance.parseLanSymbol("@SocketOutTitle"));
			_tipInfo.Set("text", dataManager.parseLanSymbol("@NoNetWork"));
			_tipInfo.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(delegate () { Execute(notification); }));
			ApplicationFacade.GetInstance().SendNotification("ShowTipPanel", _tipInfo);
			return;
		}
        
		Params binpDic = notification.Body as Params;
		HPLogin send = new HPLogin();
		send.puid = binpDic.Get("puid") as string;
		send.deviceId = binpDic.Get("deviceId") as string;
		send.platform = binpDic.Get("platform") as string;
		send.version = binpDic.Get("version") as string;
		send.token = binpDic.Get("token") as string;
		send.areaid = TGameSDK.AreaId;
		packetManager.sendProto(1000, send);
	}
}
