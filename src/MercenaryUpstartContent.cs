/*
 * Lets the player stage star-experience books on a mercenary and previews the resulting star level
 * and attributes before sending the upgrade. Four book item ids map to fixed experience values.
 * UpdateBooks copies the inventory counts into tempItems, which the currBooks slots display, and
 * empties the useBooks slots. Selecting a book moves one copy into a free use slot and adds its
 * experience to currExp; clicking a staged book reverses this; OneKeyFull fills free slots in
 * bulk. UpdateLevel carries currExp across star levels and redraws through UpdateView, StartUpStar
 * sends the staged item ids, and item or role refresh events reset the preview from roleInfo.
 */
using System.Collections.Generic;
using UnityEngine;

public class MercenaryUpstartContent : KUIContent
{
    public UILabel UseInfoLabel;

    public UILabel HPLabel;

    public UILabel MPLabel;

    public UILabel DodLabel;

    public UILabel HitLabel;

    public UILabel CirtLabel;

    public UILabel TouLabel;

    public UILabel PhyLabel;

    public UILabel MagLabel;

    public UILabel MinDamageLabel;

    public UILabel MaxDamageLabel;

    public UILabel UPLevelExp;

    public UISlider expSlider;

    public Transform startObj;

    /// <summary>
    /// Inventory book slots; slot i shows tempItems[i], or is empty when no entry exists or its
    /// count is zero.
    /// </summary>
    public List<BagItem> currBooks;

    /// <summary>
    /// Staged book slots; a non-null item info marks a slot as occupied, and each staged entry
    /// holds a count of 1.
    /// </summary>
    public List<BagItem> useBooks;

    /// <summary>
    /// Working copies of the inventory book counts. Staging decrements these new ItemInfo objects,
    /// not the item model's own entries.
    /// </summary>
    private List<Item.ItemInfo> tempItems;

    private List<int> booksIds;

    private Dictionary<int, int> BookExps;

    /// <summary>
    /// Previewed experience within currStartLevel. It includes staged books and can differ from
    /// roleInfo until a refresh resets it.
    /// </summary>
    private int currExp;

    private int currStartLevel;

    private Player.RoleInfo roleInfo;

    public MercenaryUpstartContent()
    {
        // booksIds sets the display order of the inventory books; BookExps gives each id its
        // experience value, e.g. 90006 is worth 300.
        List<int> list = new List<int>();
        list.Add(90003);
        list.Add(90004);
        list.Add(90005);
        list.Add(90006);
        this.booksIds = list;
        Dictionary<int, int> dictionary = new Dictionary<int, int>();
        dictionary.Add(90003, 30);
        dictionary.Add(90004, 75);
        dictionary.Add(90005, 150);
        dictionary.Add(90006, 300);
        this.BookExps = dictionary;
    }

    public override void Awake()
    {
        base.Awake();
    }

    public override void show(Params param)
    {
        base.show(param);
        this.roleInfo = (param.Get("PROTO_VO") as Player.RoleInfo);
        // The preview starts from the role's stored star experience and level, with nothing
        // staged.
        this.currExp = this.roleInfo.starExp;
        this.currStartLevel = this.roleInfo.starLevel;
        this.UpdateBooks();
        this.UpdateView();
        ModelManager.Instance.AddModelListenner(ItemModel.REFRESH_ITEM, new KEventDispatcher<string>.CallBack(this.OnRefresh));
        ModelManager.Instance.AddModelListenner(RoleModel.REFRESH_ROLE, new KEventDispatcher<string>.CallBack(this.RoleInfoRefresh));
    }

    private void RoleInfoRefresh(KBaseEvent<string, KEventArgs> args)
    {
        // The role is fetched again by roleId, so the preview is rebuilt from the server-updated
        // values.
        this.roleInfo = base.GetModel<RoleModel>().getRole(this.roleInfo.roleId);
        this.currExp = this.roleInfo.starExp;
        this.currStartLevel = this.roleInfo.starLevel;
        this.UpdateBooks();
        this.UpdateView();
    }

    public override void hide()
    {
        base.hide();
        ModelManager.Instance.RemoveModelListener(ItemModel.REFRESH_ITEM, new KEventDispatcher<string>.CallBack(this.OnRefresh));
        ModelManager.Instance.RemoveModelListener(RoleModel.REFRESH_ROLE, new KEventDispatcher<string>.CallBack(this.RoleInfoRefresh));
    }

    private void OnRefresh(KBaseEvent<string, KEventArgs> args)
    {
        // UpdateBooks drops the staged books, so the preview they raised goes back too.
        this.currExp = this.roleInfo.starExp;
        this.currStartLevel = this.roleInfo.starLevel;
        this.UpdateBooks();
        this.UpdateView();
    }

    private void UpdateView()
    {
        // A null next-level row means no row exists above the current level, so the else branch
        // shows 0 for every next value.
        starLevelExpData starLevelData = this.GetStarLevelData(this.currStartLevel);
        starLevelExpData starLevelData2 = this.GetStarLevelData(this.currStartLevel + 1);
        PlayerBasicInfoModel model = base.GetModel<PlayerBasicInfoModel>();
        roleData data = base.dataManager.GetData<roleData>(this.roleInfo.itemId);
        // The label shows the previewed currExp, while the slider uses the role's stored starExp
        // against the previewed level's threshold.
        this.UPLevelExp.text = this.currExp + "/" + starLevelData.exp;
        this.expSlider.value = (float)this.roleInfo.starExp / (float)starLevelData.exp;
        vipPrivilegeData data2 = base.dataManager.GetData<vipPrivilegeData>(model.getVipLevel());
        // The remaining daily uses are soulStoneTimes minus GetMercenaryRefrashNum. For example,
        // 10 and 3 produce the parameters "7" and "10".
        this.UseInfoLabel.text = base.GetLangValueByParams("@TodaySurplusNum", new string[]
        {
            (data2.soulStoneTimes - model.GetMercenaryRefrashNum()).ToString(),
            data2.soulStoneTimes.ToString()
        });
        if (starLevelData2 != null)
        {
            this.UpdateLabel(this.HPLabel, starLevelData.hp, starLevelData2.hp);
            this.UpdateLabel(this.MPLabel, starLevelData.mp, starLevelData2.mp);
            this.UpdateLabel(this.DodLabel, starLevelData.dod, starLevelData2.dod);
            this.UpdateLabel(this.HitLabel, starLevelData.hit, starLevelData2.hit);
            this.UpdateLabel(this.CirtLabel, starLevelData.cirt, starLevelData2.cirt);
            this.UpdateLabel(this.TouLabel, starLevelData.tou, starLevelData2.tou);
            this.UpdateLabel(this.PhyLabel, starLevelData.phy, starLevelData2.phy);
            this.UpdateLabel(this.MagLabel, starLevelData.mag, starLevelData2.mag);
            this.UpdateLabel(this.MinDamageLabel, starLevelData.damage, starLevelData2.damage);
            this.UpdateLabel(this.MaxDamageLabel, starLevelData.damage, starLevelData2.damage);
        }
        else
        {
            this.UpdateLabel(this.HPLabel, starLevelData.hp, 0);
            this.UpdateLabel(this.MPLabel, starLevelData.mp, 0);
            this.UpdateLabel(this.DodLabel, starLevelData.dod, 0);
            this.UpdateLabel(this.HitLabel, starLevelData.hit, 0);
            this.UpdateLabel(this.CirtLabel, starLevelData.cirt, 0);
            this.UpdateLabel(this.TouLabel, starLevelData.tou, 0);
            this.UpdateLabel(this.PhyLabel, starLevelData.phy, 0);
            this.UpdateLabel(this.MagLabel, starLevelData.mag, 0);
            this.UpdateLabel(this.MinDamageLabel, starLevelData.damage, 0);
            this.UpdateLabel(this.MaxDamageLabel, starLevelData.damage, 0);
        }
        this.UpdateStar(this.currStartLevel);
    }

    private starLevelExpData GetStarLevelData(int level)
    {
        // Linear scan over every starLevelExpData row; it returns the first row matching this
        // mercenary's itemId and level, or null.
        Dictionary<int, BaseData> allData = this.dataManager.GetAllData<starLevelExpData>();
        foreach (KeyValuePair<int, BaseData> current in allData)
        {
            starLevelExpData starLevelExpData = current.Value as starLevelExpData;
            if (starLevelExpData.MercnaryId == this.roleInfo.itemId && starLevelExpData.startLevel == level)
            {
                return starLevelExpData;
            }
        }
        return null;
    }

    private void UpdateLabel(UILabel label, int currValue, int nextVlue)
    {
        // Integer division drops fractions: 1250 shows as "12%" and 99 shows as "0%".
        label.text = base.GetLangValueByParams("@MercenaryUpstartAttr", new string[]
        {
            currValue / 100 + "%",
            nextVlue / 100 + "%"
        });
    }

    private void UpdateBooks()
    {
        // tempItems is rebuilt from scratch on each call; every copy gets id 9999 and the model's
        // current count.
        this.tempItems = new List<Item.ItemInfo>();
        ItemModel model = base.GetModel<ItemModel>();
        Item.ItemInfo data = null;
        Item.ItemInfo itemInfo = null;
        for (int i = 0; i < this.booksIds.Count; i++)
        {
            int num = this.booksIds[i];
            data = model.getItemInfo(num);
            // Book ids the model doesn't return are skipped, so tempItems can be shorter than
            // booksIds, and later books then move into earlier slots.
            if (data != null)
            {
                itemInfo = new Item.ItemInfo();
                itemInfo.id = 9999;
                itemInfo.count = data.count;
                itemInfo.itemId = num;
                this.tempItems.Add(itemInfo);
            }
        }
        this.UpdateCurrBooks();
        // Every staged slot is emptied. The click listener is added only when it is absent,
        // because this runs on each show and refresh.
        foreach (BagItem current in this.useBooks)
        {
            current.InitItem(null);
            if (!current.HasKEventListener("KUIEvent.CLICK_EVENT", new KEventDispatcher<string>.CallBack(this.RemoveUseBook)))
            {
                current.AddKEventListener("KUIEvent.CLICK_EVENT", new KEventDispatcher<string>.CallBack(this.RemoveUseBook));
            }
        }
    }

    private void UpdateCurrBooks()
    {
        BagItem bagItem = null;
        for (int i = 0; i < this.currBooks.Count; i++)
        {
            bagItem = this.currBooks[i];
            if (this.tempItems.Count > i && this.tempItems[i].count > 0)
            {
                bagItem.InitItem(this.tempItems[i]);
            }
            else
            {
                bagItem.InitItem(null);
            }
            // The HasKEventListener check stops a second OnSelectBook handler being added each
            // time the slots are redrawn.
            if (!bagItem.HasKEventListener("KUIEvent.CLICK_EVENT", new KEventDispatcher<string>.CallBack(this.OnSelectBook)))
            {
                bagItem.AddKEventListener("KUIEvent.CLICK_EVENT", new KEventDispatcher<string>.CallBack(this.OnSelectBook));
            }
        }
    }

    private void RemoveUseBook(KBaseEvent<string, KEventArgs> args)
    {
        BagItem bagItem = args.data.Get("TARGET") as BagItem;
        Item.ItemInfo itemInfo = bagItem.GetItemInfo();
        // Clicks on an empty staged slot do nothing.
        if (itemInfo != null && itemInfo.count > 0)
        {
            Item.ItemInfo itemInfo2 = null;
            // The book goes back to its tempItems entry. If that entry was removed when its count
            // reached zero, a new entry is appended with the staged count of 1.
            for (int i = 0; i < this.tempItems.Count; i++)
            {
                if (this.tempItems[i].itemId == itemInfo.itemId)
                {
                    itemInfo2 = this.tempItems[i];
                    itemInfo2.count++;
                }
            }
            if (itemInfo2 == null)
            {
                itemInfo2 = new Item.ItemInfo();
                itemInfo2.id = 9999;
                itemInfo2.count = itemInfo.count;
                itemInfo2.itemId = itemInfo.itemId;
                this.tempItems.Add(itemInfo2);
            }
            // Subtracting can make currExp negative, and UpdateLevel then steps the level down.
            this.currExp -= this.BookExps[itemInfo.itemId];
            this.UpdateLevel();
            bagItem.InitItem(null);
            this.UpdateCurrBooks();
        }
    }

    private void OnSelectBook(KBaseEvent<string, KEventArgs> args)
    {
        BagItem bagItem = args.data.Get("TARGET") as BagItem;
        Item.ItemInfo itemInfo = bagItem.GetItemInfo();
        PlayerBasicInfoModel model = base.GetModel<PlayerBasicInfoModel>();
        vipPrivilegeData data = base.dataManager.GetData<vipPrivilegeData>(model.getVipLevel());
        // The remaining daily uses, reduced by one for each occupied staged slot. For example, a
        // limit of 5 with 2 used leaves 3: with 2 books staged 1 remains and staging is allowed,
        // but with 3 staged 0 remains and a notice is shown.
        int num = data.soulStoneTimes - model.GetMercenaryRefrashNum();
        if (itemInfo != null && itemInfo.count > 0)
        {
            for (int i = 0; i < this.useBooks.Count; i++)
            {
                BagItem bagItem2 = this.useBooks[i];
                if (bagItem2.GetItemInfo() != null)
                {
                    num--;
                }
            }
            if (num > 0)
            {
                // Only the first free staged slot takes the book, one copy per click.
                for (int j = 0; j < this.useBooks.Count; j++)
                {
                    BagItem bagItem3 = this.useBooks[j];
                    if (bagItem3.GetItemInfo() == null)
                    {
                        Item.ItemInfo itemInfo2 = new Item.ItemInfo();
                        itemInfo2.id = 9999;
                        itemInfo2.count = 1;
                        itemInfo2.itemId = itemInfo.itemId;
                        itemInfo.count--;
                        bagItem3.InitItem(itemInfo2);
                        // At zero the entry leaves tempItems and the slots are redrawn, which
                        // moves later books down one slot.
                        if (itemInfo.count > 0)
                        {
                            bagItem.InitItem(itemInfo);
                        }
                        else
                        {
                            this.tempItems.Remove(itemInfo);
                            this.UpdateCurrBooks();
                        }
                        // The added experience may carry across several levels; UpdateLevel
                        // handles that and redraws.
                        this.currExp += this.BookExps[itemInfo2.itemId];
                        this.UpdateLevel();
                        break;
                    }
                }
            }
            else
            {
                NoticeManager.Instance.pushNotice(base.GetLangValue("@PromptTimesOut"));
            }
        }
    }

    private void UpdateStar(int starLevel)
    {
        // The star icons are children named "1" to "10", and icon i is active when starLevel is at
        // least i. For example, level 3 lights icons 1 to 3.
        for (int i = 1; i <= 10; i++)
        {
            Transform transform = this.startObj.Find(i.ToString());
            if (starLevel < i)
            {
                transform.Find("Icon").gameObject.SetActive(false);
            }
            else
            {
                transform.Find("Icon").gameObject.SetActive(true);
            }
        }
    }

    public void OpenSynthesisContent()
    {
        GameObject pObj = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.BookSynthesisView], false);
        UIManager.Instance.PopUI(pObj, null);
    }

    public void OneKeyFull()
    {
        PlayerBasicInfoModel model = base.GetModel<PlayerBasicInfoModel>();
        vipPrivilegeData data = base.dataManager.GetData<vipPrivilegeData>(model.getVipLevel());
        int num = data.soulStoneTimes - model.GetMercenaryRefrashNum();
        int num2 = 0;
        if (num > 0)
        {
            foreach (BagItem current in this.useBooks)
            {
                if (current.GetItemInfo() != null)
                {
                    num2++;
                }
            }
            // With no remaining uses left after the staged books, or with 5 or more already
            // staged, nothing is added; otherwise num becomes the free capacity.
            if (num - num2 <= 0 || num2 >= 5)
            {
                NoticeManager.Instance.pushNotice(base.GetLangValue("@PromptFull"));
                return;
            }
            num -= num2;
        }
        else
        {
            NoticeManager.Instance.pushNotice(base.GetLangValue("@PromptTimesOut"));
            return;
        }
        Item.ItemInfo itemInfo = null;
        num2 = 0;
        // Each free staged slot is filled while capacity remains.
        for (int i = 0; i < this.useBooks.Count; i++)
        {
            itemInfo = null;
            if (num - num2 > 0)
            {
                if (this.useBooks[i].GetItemInfo() == null)
                {
                    // tempItems is scanned from the end, so books later in booksIds, which carry
                    // more experience in BookExps, are used first.
                    for (int j = this.tempItems.Count - 1; j >= 0; j--)
                    {
                        Item.ItemInfo itemInfo2 = this.tempItems[j];
                        if (itemInfo2.count > 0)
                        {
                            itemInfo = new Item.ItemInfo();
                            itemInfo.id = 9999;
                            itemInfo.count = 1;
                            itemInfo.itemId = itemInfo2.itemId;
                            // Unlike OnSelectBook, an entry that reaches zero stays in tempItems;
                            // the final UpdateCurrBooks shows its slot as empty.
                            itemInfo2.count--;
                            // Experience is added per book, so UpdateLevel and a full redraw run
                            // once for each book staged.
                            this.currExp += this.BookExps[itemInfo.itemId];
                            this.UpdateLevel();
                            this.useBooks[i].InitItem(itemInfo);
                            num2++;
                            break;
                        }
                    }
                }
            }
        }
        // num2 now counts only the books staged in this call, so zero means nothing could be
        // added.
        if (num2 == 0)
        {
            NoticeManager.Instance.pushNotice(base.GetLangValue("@NoItemToSelect"));
        }
        this.UpdateCurrBooks();
    }

    public void UpdateLevel()
    {
        starLevelExpData starLevelData = this.GetStarLevelData(this.currStartLevel);
        if (this.currExp > starLevelData.exp)
        {
            // Strictly greater: experience exactly equal to the threshold stays at the current
            // level. For example, level 2 with threshold 100, currExp 250 and level 3 threshold
            // 120 gives level 3 with 150, then level 4 with 30. The level stops rising at 10.
            while (this.currExp > starLevelData.exp && this.currStartLevel < 10)
            {
                this.currStartLevel++;
                this.currExp -= starLevelData.exp;
                starLevelData = this.GetStarLevelData(this.currStartLevel);
            }
        }
        else if (this.currExp < 0)
        {
            // Steps down and adds the lower level's threshold until currExp is non-negative. For
            // example, level 4 at -20 with level 3 threshold 120 becomes level 3 at 100.
            while (this.currExp < 0)
            {
                this.currStartLevel--;
                starLevelExpData starLevelData2 = this.GetStarLevelData(this.currStartLevel);
                this.currExp += starLevelData2.exp;
            }
        }
        this.UpdateView();
    }

    public void StartUpStar()
    {
        List<int> list = new List<int>();
        Player.HPRoleIncStarExp hPRoleIncStarExp = new Player.HPRoleIncStarExp();
        hPRoleIncStarExp.roleId = this.roleInfo.roleId;
        // One item id is added per staged slot, so several copies of a book appear as repeated
        // ids.
        foreach (BagItem current in this.useBooks)
        {
            if (current.GetItemInfo() != null)
            {
                hPRoleIncStarExp.itemId.Add(current.GetItemInfo().itemId);
            }
        }
        // Nothing is sent when no books are staged. Otherwise opcode 208 goes out and a loading
        // indicator starts under PlayerInfoSyncCommn.LOADING_NAME.
        if (hPRoleIncStarExp.itemId.Count > 0)
        {
            base.packetManager.sendProto(208, hPRoleIncStarExp);
            LoadingMCManager.Instance.StartLoading(PlayerInfoSyncCommn.LOADING_NAME);
        }
    }
}
