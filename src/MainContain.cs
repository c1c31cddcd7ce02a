using UnityEngine;

/// <summary>
/// Root of the main menu (UI/MainMenu): hosts MainPage and one child per SceneType, named as the
/// enum member and carrying that screen's BaseUIContent: Bag (BagUIContent), NoAllianceId
/// (NoAllianceUIContent), AllianceId (AllianceUIContent), TeamBattleMainId (the team-battle
/// screen), BattleId (BattleView), SkillId (SkillUIContent), MercenaryId (MercenaryContent), ShopId
/// (ShopUIContent), ArenaId (ArenaView), Ranking (RankingView). BattleId starts active, the others
/// inactive. Some callers give the scene by number (EliteBossLoseView: 5 skills, 6 mercenaries).
/// The child "BattleHint" is the badge that BattleHintShow turns on and off.
/// </summary>
public class MainContain : BaseUIContent
{
    public enum SceneType
    {
        Bag,
        NoAllianceId,
        AllianceId,
        TeamBattleMainId,
        BattleId,
        SkillId,
        MercenaryId,
        ShopId,
        ArenaId,
        Ranking
    }

    public const string BattleHintShow = "MainContain.BattleHintShow";

    private GameObject battleHint;

    void Awake()
    {
        battleHint = transform.Find("BattleHint").gameObject;
        ModelManager.Instance.AddModelListenner(BattleHintShow, OnBattleHintShow);

        ci = new MainContainMediator(this);
        RegisterMediator(ci, true);
    }

    private void OnBattleHintShow(KBaseEvent<string, KEventArgs> args)
    {
        GameUtil.UpdateActive2Object(battleHint, (bool)args.data.Get("active"));
    }

    /// <summary>
    /// The main page is part of this panel, so it is shown with it.
    /// </summary>
    public override void show()
    {
        base.show();
        transform.Find("MainPage").GetComponent<MainPage>().show();
    }

    /// <summary>
    /// A button of the scene bar, named as the SceneType member it shows (wired through
    /// UIButtonMessage).
    /// </summary>
    public void OnSceneButtonClick(GameObject go)
    {
        Params p = new Params();
        p.Set(Params.ID, System.Enum.Parse(typeof(SceneType), go.name));
        ChangeScene(p);
    }

    /// <summary>
    /// Shows the scene p["ID"] and hides the others; with "ShowChatView" set to true the battle
    /// chat is opened too.
    /// </summary>
    public void ChangeScene(Params p)
    {
        SceneType id = (SceneType)p.Get(Params.ID);
        foreach (SceneType type in System.Enum.GetValues(typeof(SceneType)))
        {
            GameObject scene = transform.Find(type.ToString()).gameObject;
            BaseUIContent content = scene.GetComponent<BaseUIContent>();
            if (type == id)
            {
                // A scene already shown is left as it is, so its show listeners are not added twice.
                if (!scene.activeSelf)
                {
                    scene.SetActive(true);
                    if (content != null)
                    {
                        content.show();
                    }
                }
            }
            else if (scene.activeSelf)
            {
                if (content != null)
                {
                    content.hide();
                }
                scene.SetActive(false);
            }
        }

        if (true.Equals(p.Get(Params.SHOW_CHAT_VIEW)))
        {
            SendNotification(BattleNotifications.SHOW_CHAT_VIEW);
        }
    }
}
