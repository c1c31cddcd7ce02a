/*
 * Starts a quick battle or offers to buy one. While quick battles remain, it sends a request for
 * the current map at once. When none remain, it checks how many more the player's VIP level allows
 * buying, then either opens a confirm panel showing the diamond price or shows an alert.
 * Confirming sends a request with opcode 11003 for the current map.
 */
using PureMVC.Interfaces;

public class ShowQuickBattlePanel : BaseBattleCommand
{
    public const string NAME = "ShowQuickBattlePanel";
    
    public ShowQuickBattlePanel() : base() {}

    /// <summary>
    /// Price per purchase, indexed by how many have already been bought. Counts past the end reuse
    /// the last price.
    /// </summary>
    private static int[] costDiamonds = new int[] { 30, 50, 50, 90, 90, 120, 120, 150, 150 };

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        int remainingTimes = playerInfoModel.GetQuickBattleRemainingTimes();
        int boughtTimes = playerInfoModel.GetQuickBattleBoughtTimes();

        int vipLevel = playerInfoModel.getVipLevel();
        vipPrivilegeData vipCfg = dataManager.GetData<vipPrivilegeData>(vipLevel);
        // Purchases still allowed are the VIP level's limit minus those bought, so a limit of 5
        // with 2 bought leaves 3.
        int leftBuyTimes = vipCfg.buyFastFightTimes - boughtTimes;

        Params pms = new Params();
        if (remainingTimes <= 0)
        {
            if (leftBuyTimes > 0)
            {
                // The index is clamped to the last entry, so 2 bought gives 50 and 12 bought gives
                // 150.
                int cost = costDiamonds[boughtTimes > costDiamonds.Length - 1 ? costDiamonds.Length - 1 : boughtTimes];
                string tipMsg = GetLangValue("@FastBuyTimeMsg");
                // The three values fill the message's placeholders in order: price, VIP level,
                // then purchases left.
                tipMsg = HTMLTextParser.FillParams(tipMsg, new string[]{cost.ToString(), vipLevel.ToString(), leftBuyTimes.ToString()});
                pms.Set("title", this.GetLangValue("@FastBuyTimeTitle"));
                pms.Set("text", tipMsg);
                pms.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(this.OnTipPanelOKButtonClick));
                this.SendNotification("ShowConfirmPanel", pms);
            }
            else
            {
                pms.Set("text", GetLangValue("@FastBuyTimeNotEnough"));
                this.SendNotification("ShowAlert", pms);
            }
        }
        else
        {
            Battle.HPFastBattle req = new Battle.HPFastBattle();
            req.mapId = playerInfoModel.getCurMapId();
            packetManager.sendProto(11001, req);    
        }
    }

    private void OnTipPanelOKButtonClick()
    {
        Battle.HPFastBattle req = new Battle.HPFastBattle();
        req.mapId = playerInfoModel.getCurMapId();
        packetManager.sendProto(11003, req);
    }
}
