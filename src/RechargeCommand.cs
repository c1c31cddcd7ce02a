/*
 * Handles recharge packets by rebuilding the recharge command code from the packet's subcode. For
 * the shop-list reply, it deserializes the items and dispatches them on the RECHARGE_INFO event
 * that RechargeUIContent listens for.
 */
using System.IO;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using ProtoBuf;

public class RechargeCommand : MacroCommand
{
    public static string RECHARGE_INFO = "RECHARGE_INFO";
    public static string FIRST_RECHARGE_ICON = "FIRST_RECHARGE_ICON";
    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        Packet packet = notification.Body as Packet;
        Stream stream = packet.generateStream();

        int subCode = packet.getSubcode();

        // Subcodes are offsets from 10000, so subcode 5 maps to 10005; codes other than the
        // shop-list reply fall through the switch with no effect.
        int retcode = 10000 + subCode;

        switch ((Protocol.CommandRecharge)(retcode))
        {
            //获取列表返回
            case Protocol.CommandRecharge.HP_CODE_RECHARGE_SHOPLIST_RET:
                {
                    Recharge.HPShopListSync hp = Serializer.Deserialize<Recharge.HPShopListSync>(stream);
                    KEventArgs e = new KEventArgs();

                    e.data["items"] = hp.shopItems;
                    e.data["test"] = ("test");

                    ModelManager.Instance.kDispatcher.Dispach(RECHARGE_INFO, e);
                    break;
                }

        }
    }
}
