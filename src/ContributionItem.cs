/*
 * One row of a contribution list. It shows how many of a material the player holds (read from
 * ItemModel), the material's reward value and its icon, and it sends item-use requests for 1 or 10
 * of that material. UpdateContributionItem must run before either contribute handler, because both
 * use the stored ID and count.
 */
using UnityEngine;
using Activity;

public class ContributionItem : KUIContent
{
    UILabel itemCount;
    UILabel contrReward;

    ActivityRewardItem materialItem;

    ContributionMaterialData data;

    int haveCount = 0;
    ItemModel itemModel;
    int ID;

    public ContributionItem() 
    {
    }
	
	void Awake ()
	{
        itemCount = transform.Find("itemCount").GetComponent<UILabel>();
        contrReward = transform.Find("rewardvalue").GetComponent<UILabel>();

        materialItem = transform.Find("RewardItem").GetComponent<ActivityRewardItem>();
	}

    public void UpdateContributionItem(ContributionMaterialData data,int id)
    {
        this.data = data;
        this.ID = id;

        IteraterUILabel(transform);

        // Fills the label's placeholder with the reward value, wrapped in a red color tag followed
        // by a white one.
        contrReward.text = HTMLTextParser.FillParams(contrReward.text, new string[] { "[ff0000]" + data.rewardvalue.ToString() + "[ffffff]" });

        itemModel = ModelManager.Instance.GetModel<ItemModel>();
        // The count is read from ItemModel only at update time. After that, only the local
        // decrements below change the number shown.
        haveCount = itemModel.getItemCount(data.id);
        itemCount.text = haveCount.ToString();
        materialItem.InitOnlyShowIcon(data.id);
    }

    public void ContributeOneMater()
    {
        HPExpeditionArmoryItemUse info = new HPExpeditionArmoryItemUse();
        info.id = ID;
        info.count = 1;
        PacketManager.getInstance().sendProto(NetCmdExt.NetCmd.HP_EXPEDITIONARMORYITEMUSEC, info);

        // The request is sent regardless of the count. The shown count drops only when enough are
        // held, so with 7 held, contributing ten leaves 7 on screen.
        if (haveCount >= 1)
        {
            haveCount -= 1;
            itemCount.text = haveCount.ToString();
        }
    }

    public void ContributeTenMater()
    {
        HPExpeditionArmoryItemUse info = new HPExpeditionArmoryItemUse();
        info.id = ID;
        info.count = 10;
        PacketManager.getInstance().sendProto(NetCmdExt.NetCmd.HP_EXPEDITIONARMORYITEMUSEC, info);

        // Same rule as the single contribution, with a threshold of 10.
        if (haveCount >= 10)
        {
            haveCount -= 10;
            itemCount.text = haveCount.ToString();
        }
    }
}
