/*
 * A credits exchange popup opened from the wheel. show reads the current credits and the activity
 * data from its params, registers the exchange event and builds one shop item for each reward
 * under the activity's second reward id. Refresh runs on each exchange reply: it updates the
 * credits and calls SetItem again so every item is rechecked against the new balance. hide removes
 * the listener.
 */
using UnityEngine;
using System.Collections.Generic;
using Activity;

public class CreditsShop : BaseUIContent
{
    public const string CREDITS_EXCHANGE = "CREDITS_EXCHANGE";
    public GameObject itemPrefab;
    public UILabel credits;
    public UIGrid grid;
    ActivityMainItemData data;

    int currentCredits;

    List<CreditsShopItem> creditsShopItemScriptList;

    public CreditsShop()
    {
    }

    public override void show(Params param)
    {
        base.show(param);

        // A fresh list on each show means SetItem starts indexing from zero again.
        creditsShopItemScriptList = new List<CreditsShopItem>();

        ModelManager.Instance.kDispatcher.AddEventListener(CREDITS_EXCHANGE, Refresh);
        // The cast requires "CurrentCredits" to hold an int, which CrazyTurntable sets before
        // opening this popup.
        currentCredits = (int)param.Get("CurrentCredits");

        data = param.Get("ActivityMaindata") as ActivityMainItemData;
        credits.text = currentCredits.ToString();

        SetItem(data);
    }

    //设置兑换界面展示物品
    public void SetItem(ActivityMainItemData _Data)
    {
        // The second entry of items names the reward set offered for exchange.
        int id = int.Parse(_Data.items[1]);
        ActivityRewardData activityReward = DataManager.Instance.GetData<ActivityRewardData>(id);
        int i = 0;
        foreach (GameItem item in activityReward.rewards)
        {
            // Existing items are reused by index and only missing ones are created, so Refresh
            // updates rows in place instead of adding new ones.
            if (i >= creditsShopItemScriptList.Count)
            {
                GameObject currentShopItem = NGUITools.AddChild(grid.gameObject, itemPrefab);
                currentShopItem.GetComponent<CreditsShopItem>().SetInfo(item, i, currentCredits);
                creditsShopItemScriptList.Add(currentShopItem.GetComponent<CreditsShopItem>());
            }
            else
            {
                creditsShopItemScriptList[i].SetInfo(item, i, currentCredits);
            }
            i++;
        }
    }

    public void Refresh(KBaseEvent<string, KEventArgs> args)
    {
        NoticeManager.Instance.pushNotice("兑换成功");
        CrazyTurnExchangeRet info = args.data.Get("info") as CrazyTurnExchangeRet;
        currentCredits = info.leftIntegration;
        credits.text = currentCredits.ToString();
        SetItem(data);
    }

    public void On_Close_Click()
    {
        UIManager.Instance.HidePop(this.gameObject, true);
        
    }

    public override void hide()
    {
        base.hide();
        ModelManager.Instance.kDispatcher.RemoveEventListener(CREDITS_EXCHANGE, Refresh);
    }
}
