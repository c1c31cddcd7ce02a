/*
 * Mail popup that mirrors MailModel as MailItem rows in an NGUI grid. show rebuilds the rows from
 * the current model, subscribes to MAIL_DELETE and MAIL_REFRESH, and then sends GetMailList.NAME
 * to request the list; hide unsubscribes. Rows are kept in mailShowItems, keyed by the mail id as
 * a string, which is also each row's object name. The one-click buttons send OPMailFastGet
 * requests, and the deletions they cause arrive as MAIL_DELETE events that remove rows here.
 */
using UnityEngine;
using PureMVC.Patterns;


using UnityEngine;
using System.Collections.Generic;
using Mail;

/// <summary>
/// 邮件
/// </summary>
public class MailUIContent : KUIContent
{
    UIGrid mailGrid;
    UIScrollView mailScroller;
    UILabel mailTip;

    public GameObject ItemPrefab;

    /// <summary>
    /// The key is the mail id converted to a string; each value is a row parented under mailGrid.
    /// </summary>
    Dictionary<string, MailItem> mailShowItems = new Dictionary<string, MailItem>();

    void Awake()
    {
        base.Awake();

        mailGrid = transform.Find("mailContainer/Grid").GetComponent<UIGrid>();
        mailScroller = transform.Find("mailContainer").GetComponent<UIScrollView>();

        mailTip = transform.Find("middle_contant/bg/mailInfo").GetComponent<UILabel>();

        // Makes the grid order its children with the Transform overload of SortMail below.
        mailGrid.onCustomSort = SortMail;
    }

    /// <summary>
    /// Puts Reward mails before all others: a Reward row compared with a non-Reward row gives -1,
    /// and the reverse gives 1. Two rows in the same group give 0, which leaves their relative
    /// order to the grid.
    /// </summary>
    int SortMail(Transform x, Transform y)
    {
        MailItem xCell = x.GetComponent<MailItem>();
        MailItem yCell = y.GetComponent<MailItem>();
        MailInfo xT = xCell.getMailItem();
        MailInfo yT = yCell.getMailItem();
        if (xT.type == MailType.Reward && yT.type != MailType.Reward)
        {
            return -1;
        }
        else if (xT.type != MailType.Reward && yT.type == MailType.Reward)
        {
            return 1;
        }
        return 0;
    }

    public override void show()
    {
        base.show();
        refresh();
        // The listeners are added before the request goes out, so the MAIL_REFRESH that
        // MailCommand dispatches after the list arrives reaches onMailRefresh.
        ModelManager.Instance.kDispatcher.AddEventListener(MailModel.MAIL_DELETE, onMailDel);
        ModelManager.Instance.kDispatcher.AddEventListener(MailModel.MAIL_REFRESH, onMailRefresh);
        SendNotification(GetMailList.NAME);
    }

    public override void hide()
    {
        base.hide();
        ModelManager.Instance.kDispatcher.RemoveEventListener(MailModel.MAIL_DELETE, onMailDel);
        ModelManager.Instance.kDispatcher.RemoveEventListener(MailModel.MAIL_REFRESH, onMailRefresh);
    }

    /// <summary>
    /// Only creates items for new ids; existing items are not updated, and items whose ids are no
    /// longer in the model list are removed.
    /// </summary>
    public void refresh()
    {
        List<MailInfo> mailInfoList = ModelManager.Instance.GetModel<MailModel>().getMailInfoList();
        HashSet<string> liveIds = new HashSet<string>();
        foreach (MailInfo info in mailInfoList)
        {
            liveIds.Add(info.id.ToString());
        }
        // The keys are copied into a new list because entries are removed from the dictionary
        // inside the loop.
        foreach (string key in new List<string>(mailShowItems.Keys))
        {
            if (!liveIds.Contains(key))
            {
                mailShowItems[key].gameObject.SetActive(false);
                // The row is unparented before Destroy so that it is no longer among the grid's
                // children when the grid repositions.
                mailShowItems[key].transform.parent = null;
                GameObject.Destroy(mailShowItems[key].gameObject);
                mailShowItems.Remove(key);
            }
        }
        foreach (MailInfo info in mailInfoList)
        {
            if (!mailShowItems.ContainsKey(info.id.ToString()))
            {
                // AddChild instantiates the prefab under the grid. The MailItem component is added
                // afterwards, and the IsUpdate handshake between its Awake and InitItem fills in
                // the row's text.
                GameObject ins = NGUITools.AddChild(mailGrid.gameObject, ItemPrefab);
                MailItem item = ins.AddComponent<MailItem>();
                item.InitItem(info);
                item.name = info.id.ToString();
                item.gameObject.SetActive(true);
                mailShowItems.Add(info.id.ToString(), item);
            }
        }
        refreshMailTip();
    }

    int SortMail(MailInfo x, MailInfo y)
    {
        if (x.type == MailType.Reward && y.type != MailType.Reward)
        {
            return -1;
        }
        else if (y.type == MailType.Reward && x.type != MailType.Reward)
        {
            return 1;
        }
        return 0;
    }

    void refreshMailTip()
    {
        // The tip template from the config variables is filled with the current count of reward
        // mails.
        string tips = DataManager.Instance.getVar("mailTip");
        int size = ModelManager.Instance.GetModel<MailModel>().getRewardMailSize();
        mailTip.text = GameUtil.convertByParams(tips, new string[] { size.ToString() });
    }

    void onMailDel(KBaseEvent<string, KEventArgs> args)
    {
        // Each id is looked up directly in mailShowItems, so every id in the event must already
        // have a row.
        List<int> mailId = (List<int>)args.data.Get("mailId");
        foreach (int id in mailId)
        {
            mailShowItems[id.ToString()].gameObject.SetActive(false);
            mailShowItems[id.ToString()].transform.parent = null;
            GameObject.Destroy(mailShowItems[id.ToString()].gameObject);
            mailShowItems.Remove(id.ToString());
        }
        refreshMailTip();
        // Repositioning after the rows are removed closes the gaps they left in the grid.
        mailGrid.Reposition();
    }

    void onMailRefresh(KBaseEvent<string, KEventArgs> args)
    {
        refresh();
        mailGrid.Reposition();
        // After rebuilding, the scroll view is moved back to its start so that the reordered list
        // is seen from the top.
        mailScroller.ResetPosition();
    }

    public void onReciveAllClick()
    {
        OPMailFastGet ret = new OPMailFastGet();
        // The two one-click handlers differ only in getType; both send opcode 13009 with mailType
        // 0.
        ret.getType = 1; //1一键领取；2一键删除
        ret.mailType = 0; //类型为0的邮件类型（未领取的）
        PacketManager.getInstance().sendProto(13009, ret);
    }
    public void onRemoveAllClick()
    {
        OPMailFastGet ret = new OPMailFastGet();
        ret.getType = 2; //1一键领取；2一键删除
        ret.mailType = 0; //类型为0的邮件类型（未领取的）
        PacketManager.getInstance().sendProto(13009, ret);
    }

    public void onClose()
    {
        hide();
        UIManager.Instance.HidePop(gameObject);
    }
}
