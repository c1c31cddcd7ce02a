/*
 * Popup for one alliance member, with promote/demote, kick and profile buttons. show takes the
 * member from the "PROTO_VO" parameter, draws it and listens for member-list refreshes. Each
 * refresh looks the member up again by id and either redraws it or closes the popup. The member
 * field set by UpdateView supplies the target id. Its postion decides both the button texts and
 * the operType each handler sends.
 */
using UnityEngine;

public class OperationView : KUIContent
{
    private UILabel oprationLabel;
    private UILabel kickLabel;
    private UILabel PositionLabel;
    private UILabel LevelLabel;
    private UILabel NameLabel;
    private UILabel FightValueLabel;
    private UILabel ContributionLabel;
    private UISprite Icon;
    /// <summary>
    /// Member currently shown; it is replaced on every UpdateView call.
    /// </summary>
    private Alliance.AllianceMember member;

    public override void Awake()
    {
        base.Awake();
        oprationLabel = transform.Find("Grid/OpratorBtn/Label").GetComponent<UILabel>();
        kickLabel = transform.Find("Grid/KickBtn/Label").GetComponent<UILabel>();
        PositionLabel = transform.Find("Content/PositionLabel").GetComponent<UILabel>();
        LevelLabel = transform.Find("Content/LevelLabel").GetComponent<UILabel>();
        NameLabel = transform.Find("Content/NameLabel").GetComponent<UILabel>();
        FightValueLabel = transform.Find("Content/FightValueLabel").GetComponent<UILabel>();
        ContributionLabel = transform.Find("Content/ContributionLabel").GetComponent<UILabel>();
        Icon = transform.Find("Content/Icon").GetComponent<UISprite>();
    }

    public override void show(Params param)
    {
        base.show(param);
        Alliance.AllianceMember selectedMember = param.Get("PROTO_VO") as Alliance.AllianceMember;
        UpdateView(selectedMember);
        ModelManager.Instance.AddModelListenner(AllianceCommand.MEMBER_LIST_REFERSH, new KEventDispatcher<string>.CallBack(OnRefrash));
    }

    public override void hide()
    {
        base.hide();
        ModelManager.Instance.RemoveModelListener(AllianceCommand.MEMBER_LIST_REFERSH, new KEventDispatcher<string>.CallBack(OnRefrash));
    }

    private void OnRefrash(KBaseEvent<string, KEventArgs> args)
    {
        AllianceModel allianceModel = this.GetModel<AllianceModel>();
        // Looks the member up again by id; a member no longer in the list (kicked) closes the popup.
        Alliance.AllianceMember refreshed = allianceModel.GetAllianceMemberById(member.id);
        if (refreshed == null)
        {
            ClosePop();
            return;
        }
        UpdateView(refreshed);
    }

    private void UpdateView(Alliance.AllianceMember member)
    {
        this.member = member;
        // Button texts are set only for positions 0 and 1. Any other position keeps whatever text
        // the labels already had.
        if (member.postion == 0)
        {
            oprationLabel.text = GetLangValue("@Promote");
            kickLabel.text = GetLangValue("@Kick");
        }
        else if (member.postion == 1)
        {
            oprationLabel.text = GetLangValue("@Demote");
            kickLabel.text = GetLangValue("@GiveOutGuild");
        }
        // The position key is built by appending the number; for example, postion 1 looks up
        // "@GuildPosition1".
        PositionLabel.text = GetLangValue("@GuildPosition" + member.postion);
        LevelLabel.text = "Lv." + member.level;
        NameLabel.text = member.name;
        FightValueLabel.text = member.battlePoint.ToString();
        ContributionLabel.text = member.contribution.ToString();
        // For example, profession 2 gives the sprite name "hero_002".
        Icon.spriteName = "hero_00" + member.profession;
    }

    public void OprationClick()
    {
        Alliance.HPAllianceOperC request = new Alliance.HPAllianceOperC();
        request.targetId = member.id;
        // Position 0 sends operType 2 and position 1 sends operType 5. Other positions send the
        // request without setting operType.
        if (member.postion == 0)
        {
            request.operType = 2;
        }
        else if (member.postion == 1)
        {
            request.operType = 5;
        }
        PacketManager.getInstance().sendProto(9003, request);
    }

    public void KickClick()
    {
        Alliance.HPAllianceOperC request = new Alliance.HPAllianceOperC();
        request.targetId = member.id;
        // Position 0 sends operType 6 and position 1 sends operType 1. Other positions leave
        // operType unset.
        if (member.postion == 0)
        {
            request.operType = 6;
        }
        else if (member.postion == 1)
        {
            request.operType = 1;
        }
        PacketManager.getInstance().sendProto(9003, request);
    }

    public void ShowOtherInfo()
    {
        Snapshot.HPSeeOtherPlayerInfo request = new Snapshot.HPSeeOtherPlayerInfo();
        // The member's id is sent as the player id of the profile request.
        request.playerId = member.id;
        PacketManager.getInstance().sendProto(8011, request);
    }

    private void Update()
    {
    }
}
