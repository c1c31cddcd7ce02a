/*
 * Command that requests the honor shop list by sending an empty message under the
 * HONOR_SHOP_LIST_C code.
 */
using PureMVC.Interfaces;

//兑换列表
public class ExchangeList : BaseArenaCommand
{
    public const string NAME = "ExchangeList";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        HonorShop.HPHonorShopListRet proto = new HonorShop.HPHonorShopListRet();
        
        packetManager.sendProto((int)IXVEVO.code.HONOR_SHOP_LIST_C, proto);
    }
}
