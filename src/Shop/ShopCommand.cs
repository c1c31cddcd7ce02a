/*
 * Handles a shop reply packet. Execute deserializes the packet body according to its subcode and
 * either stores the result in the shared ShopModel or wraps it in event data. It then dispatches
 * an event so views can redraw. The loading indicator named LOADING_NAME is then ended;
 * ShopItemDatil starts that indicator when it sends shop requests.
 */
namespace Shop
{
	using PureMVC.Patterns;
	using PureMVC.Interfaces;
	using System.IO;

    public class ShopCommand : MacroCommand
    {
        /// <summary>
        /// Shared with the StartLoading calls for shop requests; both sides must use the same
        /// string for EndLoading to match.
        /// </summary>
        public const string LOADING_NAME = "SkillCommand";
        public static int[] REFRESH_COST = new int[] { 50, 100, 100, 200, 200, 200, 350, 350, 350, 500 };
        public const string SHOP_INFO = "SHOP_INFO";
        public const string SHOP_GOLDBUY_INFO = "SHOP_GOLDBUY_INFO";
        public const string SHOP_VIP_INFO = "SHOP_VIP_INFO";

		public override void Execute (INotification notification)
		{
			base.Execute (notification);
            
            Packet packet = notification.Body as Packet;
			Stream stream = packet.generateStream ();
            int sc = packet.getSubcode();
            try
            {
                ShopModel model = ModelManager.Instance.GetModel<ShopModel>();
                // The subcode is offset by 10000 so the cases read as full codes: subcode 2 lands
                // on 10002. Other subcodes match no case and dispatch nothing.
                switch (10000 + sc)
                {
                    case 10002:
                        OPShopInfoRet proShopInfo = ProtoBuf.Serializer.Deserialize<OPShopInfoRet>(stream);
                        // Shop types 5 and 6 are merged into the VIP dictionary instead of
                        // replacing the plain shop list and its refresh count.
                        if (proShopInfo.type == 5 || proShopInfo.type == 6)
                        {
                            model.RefreshVipItems(proShopInfo.shopItems);
                            ModelManager.Instance.kDispatcher.Dispach(SHOP_VIP_INFO);
                        }
                        else
                        {
                            model.setShopList(proShopInfo.shopItems);
                            model.setRefreshCount(proShopInfo.refreshCount);//商城刷新次数
                            ModelManager.Instance.kDispatcher.Dispach(SHOP_INFO);
                        }
                        break;
                    case 10004:
                        OPBuyCoinRet proRet = ProtoBuf.Serializer.Deserialize<OPBuyCoinRet>(stream);
                        // Coin purchase results are not stored in the model; listeners of
                        // SHOP_GOLDBUY_INFO read them from these four keys.
                        KEventArgs args = new KEventArgs();
                        args.data["coin"] = proRet.coin;
                        args.data["canBuyNums"] = proRet.canBuyNums;
                        args.data["coinNums"] = proRet.coinNums;
                        args.data["coinPrice"] = proRet.coinPrice;
                        ModelManager.Instance.kDispatcher.Dispach(SHOP_GOLDBUY_INFO, args);
                        break;
                }
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogException(e);
            }
			// This call sits after the catch, so the loading is ended even when deserializing, the
			// model update or a listener throws inside the try.
			LoadingMCManager.Instance.EndLoading (LOADING_NAME);
		}
	}
}
