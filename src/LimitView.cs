/*
 * Popup for entering a numeric limit. show puts the restriction prompt into the label. OnSetup
 * parses the label as an integer and, if the value is usable, sends it as reqPage in the request.
 * It then closes the popup.
 */
using UnityEngine;

public class LimitView : KUIContent
{
    private Alliance.HPAllianceInfoS allianceInfo;
    private UILabel LimitLabel;

    public override void Awake()
    {
        base.Awake();
        LimitLabel = transform.Find("Content/LimitLabel").GetComponent<UILabel>();
    }

    private void Start()
    {
    }

    public override void show(Params param)
    {
        base.show(param);
        UpdateView();
    }

    public void UpdateView()
    {
        LimitLabel.text = GetLangValue("@InputRestriction");
    }

    private void Update()
    {
    }

    public void OnSetup()
    {
        Alliance.HPAllianceInfoS myAllianceInfo = this.GetModel<AllianceModel>().GetMyAllianceInfo();
        int limit = 0;
        // Text that is not an integer, such as the unchanged prompt, leaves limit at 0.
        try
        {
            limit = int.Parse(LimitLabel.text);
        }
        catch (System.Exception)
        {
        }
        // Nothing is sent for 0 or for a value equal to the current battleLimit. For example, with
        // battleLimit 50, input "50" sends nothing and "60" sends 60.
        if (limit != myAllianceInfo.battleLimit && limit != 0)
        {
            Alliance.HPAllianceJoinListC request = new Alliance.HPAllianceJoinListC();
            request.reqPage = limit;
            packetManager.sendProto(9009, request);
            LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME);
        }
        ClosePop();
    }
}
