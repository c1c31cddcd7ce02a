/*
 * Root of the arena window, with three tab toggles and their three views. Awake runs the optional
 * debug Startup and then the base setup. It then finds the toggles and views under fixed paths and
 * routes each toggle's select event to OnTabButtonSelected.
 */
using UnityEngine;
using PureMVC.Patterns;

public class ArenaView : KUIContent
{
    private UIToggle challengeButton;
    private UIToggle rankButton;
    private UIToggle exchangeButton;

    private UIWidget challengeView;
    private UIWidget rankView;
    private UIWidget exchangeView;

    public override void Awake()
    {
		if (InitCommand.debug)
		{
			//为测试加载资源——用于编辑界面不断更新时,可以再次执行"startup"命令,加载新的资源以显示
			ApplicationFacade.GetInstance().SendNotification("Startup");
		}
        base.Awake();
        // This local hides Component.transform for the rest of Awake; both refer to this object's
        // Transform.
        Transform transform = gameObject.transform;

        //组件的设置
        challengeButton = transform.FindChild("Tab Buttons/Grid/Challenge Button").GetComponent<UIToggle>();
        rankButton = transform.FindChild("Tab Buttons/Grid/Rank Button").GetComponent<UIToggle>();
        exchangeButton = transform.FindChild("Tab Buttons/Grid/Exchange Button").GetComponent<UIToggle>();
        challengeView = transform.FindChild("Tab Views/Challenge View").GetComponent<UIWidget>();
        rankView = transform.FindChild("Tab Views/Rank View").GetComponent<UIWidget>();
        exchangeView = transform.FindChild("Tab Views/Exchange View").GetComponent<UIWidget>();

        // All three toggles share one handler, which receives the toggle's GameObject and whether
        // it was selected.
        UIEventListener.Get(challengeButton.gameObject).onSelect = OnTabButtonSelected;
        UIEventListener.Get(rankButton.gameObject).onSelect = OnTabButtonSelected;
        UIEventListener.Get(exchangeButton.gameObject).onSelect = OnTabButtonSelected;

        Initialize();
    }
    private void Initialize()
    {

    }
    private void OnTabButtonSelected(GameObject go, bool selected)
    {

    }
    public override void hide()
    {

    }

}
