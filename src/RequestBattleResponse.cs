/*
 * Reads the server's next-battle info. For battle types 2, 3 and 6 it sends CHALLENGE_BOSS with a
 * display name as the body, and for any other type it sends nothing.
 */
using UnityEngine;
using System.IO;
using PureMVC.Interfaces;


public class RequestBattleResponse : BaseBattleCommand
{
    public RequestBattleResponse() : base()
    {
    }

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        
        Packet packet = notification.Body as Packet;
        Stream stream = packet.generateStream();
        
        Battle.HPBattleNextInfo nextInfo = ProtoBuf.Serializer.Deserialize<Battle.HPBattleNextInfo>(stream);

        switch (nextInfo.battleType)
        {
            case 2:
            case 3:
            case 6:
                // The server-given name is used when it is not empty. An empty name falls back to
                // the localized @EliteMap text from GetLangValue.
                if (nextInfo.name != string.Empty)
                {
                    this.SendNotification(BattleNotifications.CHALLENGE_BOSS, nextInfo.name);
                }
                else
                {
                    this.SendNotification(BattleNotifications.CHALLENGE_BOSS, this.GetLangValue("@EliteMap"));
                }
                break;
        }
    }
}
