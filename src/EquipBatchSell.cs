/*
 * Batch-sell popup for the equipment bag. show writes, for each quality from 1 to 4, the quality
 * name from DataManager and the number of owned equips of that quality. Each of the four sell
 * handlers sends one sell request for its quality, starts the shared loading indicator and hides
 * the popup.
 */
using UnityEngine;

/// <summary>
/// 装备背包：批量出售
/// </summary>
public class EquipBatchSell : KUIContent 
{

    private UILabel txtQuality1;
    private UILabel txtQuality2;
    private UILabel txtQuality3;
    private UILabel txtQuality4;

	// Use this for initialization
	void Start () 
	{
	
	}

    private void Awake()
    {
        base.Awake();
        // The labels are looked up once here; show only rewrites their text.
        txtQuality1 = transform.Find("items/txt/txtQuality1").GetComponent<UILabel>();
        txtQuality2 = transform.Find("items/txt/txtQuality2").GetComponent<UILabel>();
        txtQuality3 = transform.Find("items/txt/txtQuality3").GetComponent<UILabel>();
        txtQuality4 = transform.Find("items/txt/txtQuality4").GetComponent<UILabel>();
    }

    //Update is called once per frame
    private void Update()
    {

    }
    public override void show()
    {
        EquipModel model = ModelManager.Instance.GetModel<EquipModel>();
        // Each label reads as the quality name, then 装备*, then the count; for example, four equips
        // of that quality end with 装备*4.
        txtQuality1.text = DataManager.Instance.getVar("quality" + 1) + "装备*" + model.getEquipQualitySize(1);
        txtQuality2.text = DataManager.Instance.getVar("quality" + 2) + "装备*" + model.getEquipQualitySize(2);
        txtQuality3.text = DataManager.Instance.getVar("quality" + 3) + "装备*" + model.getEquipQualitySize(3);
        txtQuality4.text = DataManager.Instance.getVar("quality" + 4) + "装备*" + model.getEquipQualitySize(4);
    }

    /// <summary>
    /// 品质1装备出售
    /// </summary>
    public void onEuqipQuality1Sell()
    {
        // The four sell handlers differ only in the quality they put into the request.
        EquipOpr.HPEquipSell msg = new EquipOpr.HPEquipSell();
        msg.quality = 1;
        PacketManager.getInstance().sendProto(5025, msg);
        LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
        close();
    }


    /// <summary>
    /// 品质2装备出售
    /// </summary>
    public void onEuqipQuality2Sell()
    {
        EquipOpr.HPEquipSell msg = new EquipOpr.HPEquipSell();
        msg.quality = 2;
        PacketManager.getInstance().sendProto(5025, msg);
        LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
        close();
    }

    /// <summary>
    /// 品质3装备出售
    /// </summary>
    public void onEuqipQuality3Sell()
    {
        EquipOpr.HPEquipSell msg = new EquipOpr.HPEquipSell();
        msg.quality = 3;
        PacketManager.getInstance().sendProto(5025, msg);
        LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
        close();
    }


    /// <summary>
    /// 品质4装备出售
    /// </summary>
    public void onEuqipQuality4Sell()
    {
        EquipOpr.HPEquipSell msg = new EquipOpr.HPEquipSell();
        msg.quality = 4;
        PacketManager.getInstance().sendProto(5025, msg);
        LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
        close();
    }
	public void close()
	{
        // Closing only calls hide; nothing else is released.
        hide();
	}
}
