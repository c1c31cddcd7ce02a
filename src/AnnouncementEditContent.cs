/*
 * Edits the alliance announcement in a popup. OnEdit sends the typed label text as the new notice
 * when it is a real change, starts the loading indicator, and closes the popup in every case.
 */
using UnityEngine;

public class AnnouncementEditContent : KUIContent
{
    private UILabel EditLabel;

    public override void Awake()
    {
        base.Awake();
        EditLabel = transform.Find("Content/EditLabel").GetComponent<UILabel>();
    }

    public override void show()
    {
        base.show();
        UpdateView();
    }

    private void UpdateView()
    {
    }

    private void Update()
    {
    }

    public void OnEdit()
    {
        Alliance.HPAllianceInfoS allianceInfo = this.GetModel<AllianceModel>().GetMyAllianceInfo();
        // A request is sent only if the text is non-empty, differs from the placeholder prompt,
        // and differs from the current announcement. The popup closes either way.
        if (EditLabel.text != GetLangValue("@GuildNewAnnouncement") && !string.IsNullOrEmpty(EditLabel.text) && EditLabel.text != allianceInfo.annoucement)
        {
            Alliance.HPAllianceNoticeC request = new Alliance.HPAllianceNoticeC();
            request.notice = EditLabel.text;
            packetManager.sendProto(9010, request);
            LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME);
        }
        ClosePop();
    }
}
