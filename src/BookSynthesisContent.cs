/*
 * Lets the player upgrade an item along a tier chain of toggles named by item id, with the last
 * toggle as the top tier. show(Params) records the tool type and the preselected id. show then
 * registers the refresh listener and draws. Every refresh, selection change or model event goes
 * through UpdateView. OnSynthesis sends an item-use request for the selected id once the owned
 * count covers the book cost read from the item's levelUpCost.
 */
using UnityEngine;
using Item;
using System.Collections.Generic;

public class BookSynthesisContent : KUIContent
{
    public List<UIToggle> toggleList;
    public UILabel CoinLabel;
    public UILabel BookLabel;
    public UILabel NoticeLabel;
    public UILabel ConstLabel; //需要的费用
    public UIButton synthesisButton;

    private string SelectedId = string.Empty;
	private int tooltype;



	void Start () {

	}


    public override void Awake()
    {
        base.Awake();
    }

	/// <summary>
	/// toolType must be boxed as an int or the cast throws. ID (the item id, an int from ToolUse)
	/// names the toggle that is turned on.
	/// </summary>
	public override void show (Params param)
	{
		tooltype = (int)param.Get ("toolType");
		// Convert.ToString turns a missing ID into an empty string, which makes show fall back to
		// the first toggle.
		SelectedId = System.Convert.ToString (param.Get ("ID"));
	    foreach (UIToggle tog in toggleList)
	    {
	        if (tog.name == SelectedId)
	        {
                tog.value = true;
	            break;
	        }
	    }

		base.show (param);
	}

    public override void hide()
    {
        base.hide();
        ModelManager.Instance.RemoveModelListener(ItemModel.REFRESH_ITEM, onLevelUpSuc);
    }
    
    private void OnOprResponse(KBaseEvent<string, KEventArgs> args)
    {
        UpdateView();
    }

    private void onLevelUpSuc(KBaseEvent<string, KEventArgs> args)
    {
        UpdateView();
    }
    /// <summary>
    /// The refresh listener is added here and removed in hide. With no id given, the first tier
    /// is selected.
    /// </summary>
    public override void show()
    {
        if (string.IsNullOrEmpty(SelectedId))
        {
            toggleList[0].value = true;
        }
        ModelManager.Instance.AddModelListenner(ItemModel.REFRESH_ITEM, onLevelUpSuc);
        UpdateView();
    }

    private void UpdateView()
    {
        if (string.IsNullOrEmpty(SelectedId))
        {
            SelectedId = toggleList[0].name;
        }

        ItemModel itemModel = ModelManager.Instance.GetModel<ItemModel>();

        BagItem bi = null;
        Item.ItemInfo ii;
        foreach (UIToggle toggle in toggleList)
        {
            bi = toggle.GetComponent<BagItem>();
            ii = itemModel.getItemInfo(int.Parse(toggle.name));
            // An id not in the bag gets a placeholder with count 0, so its tile still shows the
            // item.
            if(ii == null)
            {
                 ii = new ItemInfo();
                ii.id = 9999;
                ii.count = 0;
                ii.itemId = int.Parse(toggle.name);
            }
            bi.InitItem(ii);
        }


        // The top tier cannot be upgraded: the cost labels hide, the button is disabled and an
        // explanation shows. Tool type 17 gets the rune text and any other type the soul stone
        // text.
        if (SelectedId == toggleList[toggleList.Count - 1].name)
        {
            GameUtil.UpdateActive2Object(CoinLabel.gameObject, false);
            GameUtil.UpdateActive2Object(BookLabel.gameObject, false);
            GameUtil.UpdateActive2Object(ConstLabel.gameObject, false);
            GameUtil.UpdateActive2Object(NoticeLabel.gameObject, true);

            if(synthesisButton.isEnabled)
            {
                synthesisButton.isEnabled = false;
            }
			if(tooltype == 17)
			{
				NoticeLabel.text = GetLangValue("@RuneUpgradeExplain");
			}
			else
			{
				NoticeLabel.text = GetLangValue("@SoulStoneUpgradeExplain");

			}
        }
        else
        {
            if (!synthesisButton.isEnabled)
            {
                synthesisButton.isEnabled = true;
            }

            string str = string.Empty;
            PlayerBasicInfoModel pm = GetModel<PlayerBasicInfoModel>();
            var itemData = dataManager.GetData<itemData>(int.Parse(SelectedId));
            // levelUpCost is underscore-separated, with field 0 the currency amount and field 2
            // the book count, so "500_x_3" costs 500 and 3 books. Field 1 is not read here.
            long coinNum = long.Parse(itemData.levelUpCost.Split('_')[0]);
            long bookNum = long.Parse(itemData.levelUpCost.Split('_')[2]);
            long owmCoint = 0;

            GameUtil.UpdateActive2Object(CoinLabel.gameObject, true);
            GameUtil.UpdateActive2Object(BookLabel.gameObject, true);
            GameUtil.UpdateActive2Object(ConstLabel.gameObject, true);
            GameUtil.UpdateActive2Object(NoticeLabel.gameObject, false);

            // The first tier is paid in coin and every higher tier in gold, and the owned amount
            // shown follows the same choice.
            if (SelectedId == toggleList[0].name)
            {
                str = GetLangValue("@Coin");
                owmCoint = pm.getCoin();
            }
            else
            {
                str = GetLangValue("@Gold");
                owmCoint = pm.getGold();
            }
            CoinLabel.text = GetLangValueByParams("@CurrentOwnInfo", new string[] { str + " " + coinNum, owmCoint.ToString() });
            BookLabel.text = GetLangValueByParams("@CurrentOwnInfo", new string[] { itemData.name + " " + bookNum.ToString(), itemModel.getItemCount(int.Parse(SelectedId)).ToString() });
        }
    }

    /// <summary>
    /// Takes the name of the active toggle; if several were on, the last one in the list wins.
    /// </summary>
    public void OnSelect()
    {
        foreach(UIToggle t in toggleList)
        {
            if(t.value)
            {
                SelectedId = t.name;
            }
        }
        UpdateView();
    }


    public void OnSynthesis()
    {
        ItemModel itemModel = ModelManager.Instance.GetModel<ItemModel>();
        ItemOpr.HPItemUse req = new ItemOpr.HPItemUse();
       
        req.itemId = int.Parse(SelectedId);
        var itemData = dataManager.GetData<itemData>(int.Parse(SelectedId));
        // The request count is the book cost from field 2 of levelUpCost. The request is sent only
        // when the bag holds at least that many of the selected item; otherwise a notice shows.
        req.itemCount = int.Parse(itemData.levelUpCost.Split('_')[2]);

        if (itemModel.getItemCount(req.itemId) >= req.itemCount)
        {
            PacketManager.getInstance().sendProto(3001, req);
            LoadingMCManager.Instance.StartLoading("ItemOprCommand");
		}
		else
		{
			NoticeManager.Instance.pushNotice(GetLangValue("@ItemNumberNotEnough"));
		}
    }
}
