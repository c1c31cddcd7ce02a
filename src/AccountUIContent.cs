/*
 * Account screen. show looks up its labels and sprite, subscribes to AccountUIContentReflash and
 * fills the screen from RoleModel, PlayerBasicInfoModel and the data tables; hide unsubscribes.
 * The other public methods are button handlers: they open the signature, title, VIP and GM popups,
 * toggle the tips panel, send ShowSetupPanel, close the screen, or close it and log out.
 */
using UnityEngine;

public class AccountUIContent : KUIContent {

    private UILabel roleName;
    private UILabel vipLv;
    private UILabel	signature;
    private UILabel roleName13;
    private UISprite roleIcon;
    private UILabel roleLabel;
    private Player.RoleInfo roleInfo;
    private Transform tipsPanel;

	void Awake () {
        base.Awake();
	}
	
    public override void show() {
        // The child lookups happen in show, not Awake. init and the tips handlers use fields that
        // stay null until show has run.
        roleName = transform.Find("RoleInfo/Name").GetComponent<UILabel>();
        vipLv = transform.Find("RoleInfo/VipLv").GetComponent<UILabel>();
        signature = transform.Find("RoleInfo/Signature").GetComponent<UILabel>();
        roleIcon = transform.Find("RoleInfo/roleIcon/hero1").GetComponent<UISprite>();
        roleLabel = transform.Find("RoleInfo/Label").GetComponent<UILabel>();
        tipsPanel = transform.Find("AccountTips");
        ModelManager.Instance.kDispatcher.AddEventListener("AccountUIContentReflash",Reflash);
        init();

    }
    public override void hide() {
        ModelManager.Instance.kDispatcher.RemoveEventListener("AccountUIContentReflash", Reflash);
    }

    /// <summary>
    /// Rebuilds every displayed field whenever AccountUIContentReflash is dispatched between show
    /// and hide.
    /// </summary>
    private void Reflash(KBaseEvent<string, KEventArgs> args)
    {
        init();
    }

    private void init() {
        RoleModel rm = ModelManager.Instance.GetModel<RoleModel>();
        PlayerBasicInfoModel pbm = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        signature.text = pbm.getSignature();

        PlayerBasicInfoModel pbim = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        // Searches all PlayerTitleData rows for the selected title. Types 3, 2 and 1 each put a
        // different NGUI colour tag before the title name. Any other type, or an id with no
        // matching row, leaves the prefix empty.
        int titleID = pbim.SelectedTitle;
        var list = DataManager.Instance.GetAllData<PlayerTitleData>();
        string prefix = string.Empty;
        int titleType = 0;
        foreach (var item in list)
        {
            PlayerTitleData tmp = item.Value as PlayerTitleData;
            if (titleID == tmp.id)
            {
                titleType = tmp.type;
                switch(titleType){
                        case 3:
                            prefix = "[ffab00]" + tmp.name;
                            break;
                        case 2:
                            prefix = "[fb00ff]" + tmp.name;
                            break;
                        case 1:
                            prefix = "[00b5ff]" + tmp.name; break;
                }
            }
        }

        // The coloured title follows the role name after four spaces.
        roleName.text = rm.getMainRoleName() + "    " + prefix;
        roleInfo = rm.mainRole;
        vipLv.text = "VIP " + pbm.getVipLevel();
        // The portrait sprite name is "hero_00" followed by the role's item id.
        roleIcon.spriteName = "hero_00" + roleInfo.itemId;
        // Experience is shown as current exp over the exp value of the roleLevelExpData row for
        // the role's current level.
        roleLabel.text = "我的ID："+pbm.getPlayerId()+"\n职    业：" + rm.getNameByProfessionId("" + roleInfo.prof) + "\n等    级：" + roleInfo.level + "级" + "\n经    验：" + roleInfo.exp + "/" + DataManager.Instance.GetData<roleLevelExpData>(roleInfo.level).exp + "\nVIP等级：" + pbm.getVipLevel();
    }

    public void onShowTipsClick()
    {
        // tipsPanel is assigned in show, so this needs show to have run.
        tipsPanel.gameObject.SetActive(true);
    }

    public void onCloseTipsClick()
    {
        tipsPanel.gameObject.SetActive(false);
    }

    public void onChangeSiginClick()
    {
        // Popups are fetched from AssetManager using the path in UIManager.POP_Path and shown with
        // PopUI. The handlers below follow the same pattern.
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ChangeSigin], false);
        UIManager.Instance.PopUI(go);
    }

    public void onChangeTitleClick()
    {
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ChangeTitle], false);
        UIManager.Instance.PopUI(go);
    }

    public void onHookSettingClick()
    {
        SendNotification("ShowSetupPanel");
    }

    public void onVIPContentClick()
    {
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.VIPContent], false);
        UIManager.Instance.PopUI(go);
    }

    public void onGMContentClick()
    {
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.GMContent], false);
        UIManager.Instance.PopUI(go);
    }

    public void Logout()
    {
        // The screen is hidden before the SDK logout is called.
        UIManager.Instance.HidePop(this.gameObject);
        TGameSDK.logoutTGameSDK();
    }

    public void onClose()
    {
        UIManager.Instance.HidePop(this.gameObject);
    }
}
