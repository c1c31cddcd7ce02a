/*
 * Base component for NGUI screens and pop-ups: it looks up translated text through DataManager,
 * finds child panels by naming convention, shows and hides its GameObject, and opens or closes
 * pop-ups through UIManager. On Start it registers itself with UIManager only when an instance
 * exists, so InitializeManagers (or some other setup) must create UIManager first. Clicks are
 * debounced before being dispatched as a CLICK_EVENT that carries this component. SendProto pairs
 * every outgoing packet with a loading indicator keyed by the opcode name.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using UnityEngine;

public class BaseUIContent : BaseBehaviour
{
	/// <summary>
	/// 帮助文本
	/// </summary>
	public TextAsset HelpText;
    protected DataManager dataManager { get { return DataManager.Instance; } }
	protected PacketManager packetManager{ get { return PacketManager.getInstance(); } }

	protected string GetLangValue(string key)
	{
		return dataManager.parseLanSymbol(key);
	}

	/// <summary>
	/// Translates the key first, then lets HTMLTextParser.FillParams insert the given values into
	/// the translated template.
	/// </summary>
	protected string GetLangValueByParams(string key, params string[] obj){
		string str = GetLangValue(key);
		return HTMLTextParser.FillParams(str,obj);
	}
	
	protected string GetLangVar(string key)
	{
		return dataManager.getVar(key);
	}

	public bool debug = false;
    public GameObject[] childObjs;
    public UIManager.UIType uiType;
    public UIManager.PopType popType;
    public List<GameObject> childList;
	/// <summary>
	/// Registration is skipped silently when UIManager has not been created yet.
	/// </summary>
	private void Start(){
        if (UIManager.Instance != null)
        {
            UIManager.Instance.addUICompoent(this.gameObject);
        }
	}
	private void Update(){
	}
	
	public virtual void show()
	{
		if(!this.gameObject.activeSelf){
			this.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// The parameters are ignored here and only the GameObject is activated; subclasses override
	/// this to use them.
	/// </summary>
	public virtual void show(Params param)
	{
		show();
	}
	
	public void updateMoney(KBaseEvent<string, KEventArgs> args)
	{
	}
	public virtual void hide()
	{
		if(this.gameObject.activeSelf){
			this.gameObject.SetActive(false);
		}
	}
    
    protected GameObject findPanelChild(string childName)
    {
        // Searches first under a child named like this GameObject, then under a child called
        // "Panel", and only if neither exists directly under this transform.
        Transform panel = this.transform.Find(this.name);
        if (panel == null)
            panel = this.transform.Find("Panel");
        GameObject panelObj = null;
        if (panel != null)
            panelObj = panel.gameObject;
        GameObject resultObj = null;
        Transform resultTrans = null;
        if (panelObj == null)
            resultTrans = this.transform.Find(childName);
        else
            resultTrans = panelObj.transform.Find(childName);
        if (resultTrans != null)
            resultObj = resultTrans.gameObject;
        if (resultObj == null) 
            NGUIDebug.Log(childName + "对象不存在");
        return resultObj;
    }

    protected GameObject findPanel(string panelName)
    {
        // Expects the layout panelName → "Anchor" or "Panel", and returns that inner object after
        // renaming it to panelName; null is returned and an error logged when either level is
        // absent.
        Transform panel = this.transform.Find(panelName);
        if (null == panel)
        {
            Debug.LogError("Child panel " + panelName + " non-existent");
            return null;
        }

        GameObject panelObj = panel.gameObject;
        panel = panelObj.transform.FindChild("Anchor");
        if (null == panel)
            panel = panelObj.transform.FindChild("Panel");

        if (panel == null)
        {
            Debug.LogError(panelName + "Child panel or Anchor non-existent");
            return null;
        }

        panelObj = panel.gameObject;
        panelObj.name = panelName;
        return panelObj;
    }

    public virtual T GetComponentInChildrenByName<T>(GameObject obj, string name) where T : Component
    {
        // Looks on the named child first and falls back to its descendants when the child itself
        // lacks the component.
        T child = obj.transform.Find(name).GetComponent<T>();
        if (child == null)
            child = obj.transform.Find(name).GetComponentInChildren<T>();
        return child;
    }

    public virtual void ClosePop()
    {
        UIManager.Instance.HidePop(gameObject, true);

    }
    /// <summary>
    /// Listeners are removed before the pop-up is hidden, so no event reaches this component while
    /// it closes.
    /// </summary>
    public virtual void ClosePopAndClear()
    {
        RemoveAllKEventListener();
        ClosePop();
    }

    protected void InitializeApp()
    {
        ApplicationFacade facade = ApplicationFacade.GetInstance();
    }

    protected void Initialize3DRoles()
    {

    }

    protected void InitializeManagers()
    {
        GameObject go = GameObject.Find("Manager");
        // Each manager is added to the "Manager" object only when its Instance is null, so
        // repeated calls never add duplicates; DontDestroyOnLoad keeps them across scene loads,
        // and NoticeManager is initialised right after it is created.
        if (CoolTimeManager.Instance == null)
        {
            CoolTimeManager.Instance = go.AddComponent<CoolTimeManager>() as CoolTimeManager;
            GameObject.DontDestroyOnLoad(CoolTimeManager.Instance);
        }
        if (NetEventsDelegate.Instance == null)
        {
            NetEventsDelegate.Instance = go.AddComponent<NetEventsDelegate>() as NetEventsDelegate;
            GameObject.DontDestroyOnLoad(NetEventsDelegate.Instance);
        }

        if (UIManager.Instance == null)
        {
            UIManager.Instance = go.AddComponent<UIManager>() as UIManager;
            GameObject.DontDestroyOnLoad(UIManager.Instance);
        }

        if (NoticeManager.Instance == null)
        {
            NoticeManager.Instance = go.AddComponent<NoticeManager>() as NoticeManager;
            NoticeManager.Instance.Init();
            GameObject.DontDestroyOnLoad(NoticeManager.Instance);
        }
        if (PlatformSDKManager.Instance == null)
        {
            PlatformSDKManager.Instance = go.AddComponent<PlatformSDKManager>() as PlatformSDKManager;
            GameObject.DontDestroyOnLoad(PlatformSDKManager.Instance);
        }
    }



    protected void LoginForDebug()
    {
        Params tmpParam = new Params();
        tmpParam.Set("puid", "test1");
        tmpParam.Set("deviceId", "xxx");
        tmpParam.Set("platform", "x360");
        tmpParam.Set("version", "1.0");
        tmpParam.Set("token", "sdasdasd");
        SendNotification("LoginCommand", tmpParam);
    }
	
	public T GetModel<T>() where T: BaseModel
	{
		return ModelManager.Instance.GetModel<T>();
	}

    public virtual void OnClickHelpBtn()
    {
		if (HelpText == null) {
			return;
		}
        // Opens the PublicNotice pop-up with the help text, a translated title and TYPE "1";
        // nothing opens when no HelpText asset is assigned.
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.PublicNotice], false);
		Params param = new Params();
		param.Set("text", HelpText.text);
		param.Set("title", GetLangValue("@HelpTitle"));
		param.Set("TYPE","1");
		
		UIManager.Instance.PopUI(go, param);
		
    }

    /// <summary>
    /// Timestamp of the last accepted click; 0 means no click yet, so the first click always
    /// passes.
    /// </summary>
    long lastClickData = 0;
    public void OnClick()
    {
        // Clicks less than 250 apart are dropped without updating the timestamp: after one at
        // 1000, a click at 1200 is ignored and one at 1300 passes, because it is still compared
        // with 1000.
        long now = DateUtil.NowMllSec;
        if (lastClickData != 0 && now - lastClickData < 250)
        {
            return;
        }
        lastClickData = now;

        KEventArgs args = new KEventArgs();
        args.Set("TARGET", this);
        Dispach("KUIEvent.CLICK_EVENT", args);
    }

    public void NotOpening()
    {
        NoticeManager.Instance.pushNotice(GetLangValue("@CommingSoon"));
    }
    public void SendProto(IXVEVO.code opcode, object proto)
    {
        // The loading indicator starts before sending, under the opcode's name, so it can be
        // matched to that request.
        LoadingMCManager.Instance.StartLoading(opcode.ToString().ToString());
        packetManager.sendProto((int)opcode, proto);
    }
}
