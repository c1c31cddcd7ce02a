/*
 * Item-use popup whose buttons depend on the item's configured type. show reads the ItemInfo, sets
 * the description and title, and chooses which of the two buttons are visible, with their labels
 * and positions. Each click handler switches on the same type. It either sends an item-use request
 * with a count and hides the panel, opens another popup and closes this one, or sends a separate
 * expedition request.
 */
using UnityEngine;
public class ToolUse : KUIContent
{

    UIButton commitBtn;
    UIButton cancelBtn;

    UILabel desc;

    /// <summary>
    /// Set in Awake, so it refers to the ToolUse whose Awake ran last.
    /// </summary>
    public static ToolUse Instance;

    /// <summary>
    /// Set by show, and both click handlers read its itemId, so show must run before any button is
    /// used.
    /// </summary>
    Item.ItemInfo itemInfo;

    BagItem bagItem;

    UILabel title;
    // Use this for initialization
    void Start()
    {

    }

    void Awake()
    {
        base.Awake();
        Instance = this;
        // The buttons, labels and BagItem are found by fixed child paths, so renaming those
        // children breaks this lookup.
        commitBtn = this.transform.Find("bt_submit").GetComponent<UIButton>();
        cancelBtn = this.transform.Find("bt_cancel").GetComponent<UIButton>();

        desc = transform.Find("contents/Label").GetComponent<UILabel>();

        bagItem = transform.Find("BagItem").gameObject.AddComponent<BagItem>();

        title = transform.Find("title_bg/Label").GetComponent<UILabel>();

        // Each handler receives the clicked button's name, though neither handler uses it.
        UIEventListener.Get(commitBtn.gameObject).onClick = delegate(GameObject go)
        {
            dealWithCommitBtnClick(go.name);
        };

        UIEventListener.Get(cancelBtn.gameObject).onClick = delegate(GameObject go)
        {
            dealWithCancelBtnClick(go.name);
        };
    }

    /// <summary>
    /// The cancel button serves as the second action. Types 11 and 14 use a count of 10, types 8,
    /// 12 and 16 use the whole stack count, and type 10 opens the exchange popup. These are exactly
    /// the types for which show makes this button visible.
    /// </summary>
    void dealWithCancelBtnClick(string btnName)
    {
        itemData data = DataManager.Instance.GetData<itemData>(itemInfo.itemId);

        switch (data.type)
        {
            case 11:
            case 14:
                sendProto(itemInfo.itemId, 10);
                hide();
                break;
            case 8:
            case 12:
            case 16:
                // This sends the stack count from when show ran, and the panel is then hidden.
                sendProto(itemInfo.itemId, itemInfo.count);
                hide();
                break;
            case 10:
                {
                    Params param = new Params();
                    param.Set("itemInfo", itemInfo.itemId);
                    // The popup path comes from UIManager's table by PopName, and the popup is
                    // opened before this panel closes.
                    GameObject pop = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ExchangeWordView], false);
                    UIManager.Instance.PopUI(pop, param);
                    ClosePop();

                }
                break;
        }
    }

    /// <summary>
    /// Sends one item-use request with the given count and starts the loading indicator. Callers
    /// hide the panel themselves afterwards.
    /// </summary>
    void sendProto(int itemId, int count)
    {

        ItemOpr.HPItemUse req = new ItemOpr.HPItemUse();
        req.itemId = itemId;
        req.itemCount = count;
        PacketManager.getInstance().sendProto(3001, req);


        LoadingMCManager.Instance.StartLoading("ItemOprCommand");
    }

    /// <summary>
    /// The commit button is the main action. Type 1 sends a count of 10, and types 7, 8, 11, 12, 14
    /// and 16 send 1 and hide the panel. Types 2, 13, 17 and 10 open another popup and close this
    /// one, and type 25 sends an expedition request. Other types do nothing, and show hides this
    /// button for them.
    /// </summary>
    void dealWithCommitBtnClick(string btnName)
    {
        itemData data = DataManager.Instance.GetData<itemData>(itemInfo.itemId);


        switch (data.type)
        {
            case 1:
                sendProto(itemInfo.itemId, 10);
                hide();
                break;
            case 7:
                sendProto(itemInfo.itemId, 1);
                hide();

                break;

            case 8:
            case 11:
            case 14:
                {
                    sendProto(itemInfo.itemId, 1);
                    hide();
                    break;
                }
            case 2:
                {
                    Params param = new Params();
                    param.Set("itemInfo", itemInfo);
                    // The gem level-up popup receives the whole ItemInfo under "itemInfo", which
                    // GemLevelUp.show reads back and casts by that key.
                    GameObject pop = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.GemLevelUp], false);
                    UIManager.Instance.PopUI(pop, param);
                    ClosePop();
                    break;
                }

            case 17://符文碎片合成
                {
                    Params pram = new Params();
                    // The synthesis popups receive the item id as "ID" and the type as "toolType",
                    // not the ItemInfo.
                    pram.Set("ID", itemInfo.itemId);
                    pram.Set("toolType", 17);
                    GameObject pop = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.RuneSynthesisView], false);
                    UIManager.Instance.PopUI(pop, pram);
                    ClosePop();
                    break;
                }
            case 13:
                {
                    Params pram = new Params();
                    pram.Set("ID", itemInfo.itemId);
                    pram.Set("toolType", 13);
                    GameObject pop = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.BookSynthesisView], false);
                    UIManager.Instance.PopUI(pop, pram);
                    ClosePop();
                    break;
                }
            case 10:
                {
                    Params param = new Params();
                    param.Set("itemInfo", itemInfo.itemId);
                    // The recycle popup is opened with the item id under "itemInfo", and this
                    // panel is closed.
                    GameObject pop = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.RecycleToolView], false);
                    UIManager.Instance.PopUI(pop, param);
                    ClosePop();

                }
                break;
            case 25:
                {
                    Activity.HPExpeditionArmoryItemUse req = new Activity.HPExpeditionArmoryItemUse();
                    // The request id is the item id minus 10016, so item id 10020 gives 4. The
                    // count is always 1.
                    req.id = itemInfo.itemId - 10016;
                    req.count = 1;
                    PacketManager.getInstance().sendProto(81405, req);
                    // This branch closes the popup instead of calling hide and starts no loading
                    // indicator.
                    ClosePop();
                }
                break;

            case 12:
            case 16:
                {
                    sendProto(itemInfo.itemId, 1);
                    hide();
                    break;
                }
        }



    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Every branch sets the active state of both buttons, so visibility never depends on an
    /// earlier call. Single-button layouts put the commit button at x 0 and two-button layouts
    /// place the buttons at x -180 and 180.
    /// </summary>
    public override void show(Params param)
    {
        base.show(param);
        itemInfo = (Item.ItemInfo)param.Get("itemInfo");

        // The item's config supplies the description, the title and the type that selects the
        // layout.
        itemData data = DataManager.Instance.GetData<itemData>(itemInfo.itemId);
        desc.text = data.desc;

        bagItem.InitItem(itemInfo);
        // Types 1, 13 and 17 share one layout. The commit handler sends type 1 as a use request
        // but opens a synthesis popup for 13 and 17.
        if (data.type == 1 || data.type == 13 || data.type == 17)
        {

            cancelBtn.gameObject.SetActive(false);
            commitBtn.gameObject.SetActive(true);
            commitBtn.GetComponentInChildren<UILabel>().text = "合成";
            title.text = data.name;
            commitBtn.gameObject.transform.localPosition = new Vector3(0f, -55f, 0f);

        }
        else if (data.type == 7)
        {

            cancelBtn.gameObject.SetActive(false);
            commitBtn.gameObject.SetActive(true);
            commitBtn.GetComponentInChildren<UILabel>().text = "领取";
            title.text = data.name;
            commitBtn.gameObject.transform.localPosition = new Vector3(0f, 55f, 0f);
        }
        else if (data.type == 8)
        {
            // Type 8 uses two buttons. Commit sends a count of 1, and cancel sends the whole stack
            // count.
            cancelBtn.gameObject.SetActive(true);

            commitBtn.gameObject.SetActive(true);
            commitBtn.GetComponentInChildren<UILabel>().text = "打开一个";
            cancelBtn.GetComponentInChildren<UILabel>().text = "打开全部";
            title.text = data.name;
            commitBtn.gameObject.transform.localPosition = new Vector3(-180f, -65f, 0f);
            cancelBtn.gameObject.transform.localPosition = new Vector3(180f, -65f, 0f);
        }
        else if (data.type == 2)
        {

            cancelBtn.gameObject.SetActive(false);
            commitBtn.gameObject.SetActive(true);
            commitBtn.GetComponentInChildren<UILabel>().text = "宝石升级";
            title.text = data.name;
            commitBtn.gameObject.transform.localPosition = new Vector3(0f, 55f, 0f);
        }
        else if (data.type == 10)
        {
            // Type 10 shows both buttons, and each one opens a different popup through the two
            // click handlers.
            cancelBtn.gameObject.SetActive(true);
            commitBtn.gameObject.SetActive(true);
            commitBtn.GetComponentInChildren<UILabel>().text = "回收";
            cancelBtn.GetComponentInChildren<UILabel>().text = "兑换";
            title.text = data.name;
            commitBtn.gameObject.transform.localPosition = new Vector3(-180f, -65f, 0f);
            cancelBtn.gameObject.transform.localPosition = new Vector3(180f, -65f, 0f);
        }
        else if (data.type == 25)
        {
            cancelBtn.gameObject.SetActive(false);
            commitBtn.gameObject.SetActive(true);
            commitBtn.GetComponentInChildren<UILabel>().text = "捐献";
            title.text = data.name;
            commitBtn.gameObject.transform.localPosition = new Vector3(0f, -55f, 0f);
        }
        else if (data.type == 12 || data.type == 16)
        {
            // Types 12 and 16 get the same layout and counts as type 8.
            cancelBtn.gameObject.SetActive(true);
            commitBtn.gameObject.SetActive(true);
            commitBtn.GetComponentInChildren<UILabel>().text = "打开一个";
            cancelBtn.GetComponentInChildren<UILabel>().text = "打开全部";
            title.text = data.name;
            commitBtn.gameObject.transform.localPosition = new Vector3(-180f, -65f, 0f);
            cancelBtn.gameObject.transform.localPosition = new Vector3(180f, -65f, 0f);
        }
        else if (data.type == 11 || data.type == 14)
        {
            // Types 11 and 14 differ from type 8 only in the second action, for which the cancel
            // handler sends a fixed count of 10.
            cancelBtn.gameObject.SetActive(true);
            commitBtn.gameObject.SetActive(true);
            commitBtn.GetComponentInChildren<UILabel>().text = "打开一个";
            cancelBtn.GetComponentInChildren<UILabel>().text = "打开十个";
            title.text = data.name;
            commitBtn.gameObject.transform.localPosition = new Vector3(-180f, -65f, 0f);
            cancelBtn.gameObject.transform.localPosition = new Vector3(180f, -65f, 0f);
        }
        else
        {
            // Types not handled above get no buttons, so neither click handler can run for them.
            commitBtn.gameObject.SetActive(false);
            cancelBtn.gameObject.SetActive(false);
        }
    }
}
