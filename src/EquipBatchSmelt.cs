/*
 * Batch smelt popup where the player ticks qualities and confirms. Each tick is a GameObject in
 * equipsHook whose active state is the selection itself. show clears all ticks, the per-index
 * handlers flip one tick, select-all sets every tick together, and confirm packs the active ticks
 * into a bitmask sent as protocol 5033 before starting the loading indicator.
 */
using UnityEngine;
using EquipOpr;



/**
 * 批量熔炼界面
 * 
 * **/
public class EquipBatchSmelt : KUIContent
{

    public override void show()
    {
        base.show();
        // Every show starts with no quality selected.
        foreach(GameObject iconHook in equipsHook )
        {
            iconHook.SetActive(false);
        }
    }
    
    public override void hide()
    {
        base.hide();
    }
    /// <summary>
    /// 选中熔炼的类型
    /// </summary>
    public UIButton[] equipsHookBtn;
    public GameObject[] equipsHook;


    void Awake()
    {
        base.Awake();

    }


    public void OnEquipsHook0Click()
    {
        equipsHook[0].SetActive(!equipsHook[0].activeSelf);
    }

    public void OnEquipsHook1Click()
    {
        equipsHook[1].SetActive(!equipsHook[1].activeSelf);
    }



    public void OnEquipsHook2Click()
    {
        equipsHook[2].SetActive(!equipsHook[2].activeSelf);
    }

    public void OnEquipsHook3Click()
    {
        equipsHook[3].SetActive(!equipsHook[3].activeSelf);
    }

    public void OnEquipsHook4Click()
    {
        equipsHook[4].SetActive(!equipsHook[4].activeSelf);
    }

    /// <summary>
    /// Drives select-all; it is not reset by show.
    /// </summary>
    private bool hasSelectAll = false;
    public void OnSelectAllClick()
    {
        // All ticks take the flag's new value, so the first click ticks every mark and the next
        // clears them all.
        hasSelectAll = !hasSelectAll;
        foreach (GameObject iconHook in equipsHook)
        {
            iconHook.SetActive(hasSelectAll);
        }
    }
    

    public void OnConfirmClick()
    {
        int iTag = 0;
        // Bits start at 1, so element 0 maps to value 2 and bit 0 is never set. Example: elements
        // 0 and 2 active gives 2 | 8 = 10.
        int index = 1;
        foreach(GameObject iconHook in equipsHook)
        {
            if(iconHook.activeSelf)
            {
                iTag |= (1 << index);
            }
            index++;
        }


        // No active tick leaves the mask at 0; a notice is shown and nothing is sent.
        if(iTag == 0)
        {
            NoticeManager.Instance.pushNotice("请至少选择一个品质熔炼");
            return;
        }
        
        HPEquipBatchSmelt proto = new HPEquipBatchSmelt();
        proto.SmeltType = iTag;

        PacketManager.getInstance().sendProto(5033, proto); 
        
        LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);

    }


    public void close()
    {
        UIManager.Instance.HidePop(gameObject,true);
    }
}
