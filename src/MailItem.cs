/*
 * One row of the mail list. UpdateItem fills the description from the MailInfo and shows either
 * the reward button or the delete button. Both buttons call OnMouseClick, which sends an OPMailGet
 * for this mail's id with opcode 13003. Awake and InitItem share the IsUpdate flag so that
 * whichever of them runs second calls UpdateItem; by then both the UI references and the mail data
 * are set.
 */
using UnityEngine;
using Mail;
using System;

/// <summary>
///  邮件内容
/// </summary>

public class MailItem : MonoBehaviour
{
    
    MailInfo mailInfo;
    UIButton rewardBtn = null;
    UIButton deleteBtn = null;
    UILabel desc = null;
    /// <summary>
    /// Stays false until the first of Awake or InitItem has run; the second of them sees true and
    /// calls UpdateItem.
    /// </summary>
    bool IsUpdate = false;
    public void InitItem(MailInfo mailInfo)
    {
        this.mailInfo = mailInfo;
        if (!IsUpdate)
        { IsUpdate = true; }
        else
        { UpdateItem();}
    }  
    public void UpdateItem()
    {
        if (mailInfo == null)
        {
            desc.text = string.Empty;
            return;
        }
        // Without a config entry for mailId, the title is shown as is. With an entry, its content
        // is used and #v1#, #v2# and so on are replaced by params in order; for example, "#v1#
        // gold" with params ["50"] becomes "50 gold".
        string txt = mailInfo.title;
        MailIdConfigData data = DataManager.Instance.GetData<MailIdConfigData>(mailInfo.mailId);
        if (data != null)
        {
            txt = data.content;
            for (int i = 0; i < mailInfo.@params.Count; i++)
            {
                txt = txt.Replace("#v" + (i + 1) + "#", mailInfo.@params[i]);
            }
        }
        // The item description built from the mail's content is appended on a new line.
        desc.text = txt + "\n" + GameItem.getItemInfoStr(mailInfo.content);
        // Reward mails offer only the reward button and all other types only the delete button, so
        // each row shows exactly one action.
        if (mailInfo.type == MailType.Reward)
        {
            deleteBtn.gameObject.SetActive(false);
            rewardBtn.gameObject.SetActive(true);
        }
        else
        {
            deleteBtn.gameObject.SetActive(true);
            rewardBtn.gameObject.SetActive(false);
        }
    }
    public void OnMouseClick()
    {
        OPMailGet ret = new OPMailGet();
        ret.id = mailInfo.id;
        PacketManager.getInstance().sendProto(13003 , ret);
    }

   
    void Awake()
    {
        rewardBtn = transform.Find("rewardBtn").GetComponent<UIButton>();
        deleteBtn = transform.Find("deleteBtn").GetComponent<UIButton>();
        desc = transform.Find("txt/info").GetComponent<UILabel>();
        UIEventListener.Get(deleteBtn.gameObject).onClick = delegate(GameObject go)
        {
            OnMouseClick();
        };
        UIEventListener.Get(rewardBtn.gameObject).onClick = delegate(GameObject go)
        {
            OnMouseClick();
        };
      

        if (!IsUpdate)
            IsUpdate = true;
         else
            UpdateItem();   
    }

    void Update()
    {
       
    }
	
	public MailInfo getMailItem()
	{
		return mailInfo;
	}
	
}
