/*
 * Shows a single wheel reward: its icon and name, looked up through GameItem by item type and id,
 * plus its count.
 */
using UnityEngine;
using Reward;

public class CrazyTurntableRewardItem : MonoBehaviour
{

    public UISprite icon;
    public UILabel count;
    public UILabel itemName;


    public CrazyTurntableRewardItem()
    {
    }
    public void InitItem(RewardItem rewardItem)
    {
        icon.spriteName = GameItem.getItemIcon(rewardItem.itemType, rewardItem.itemId);
        count.text = rewardItem.itemCount.ToString();
        itemName.text = GameItem.getItemName(rewardItem.itemType, rewardItem.itemId);
    }
}
