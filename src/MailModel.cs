/*
 * Holds the client's mail list, treating MailInfo.id as the key. Adding replaces an entry with the
 * same id or appends a new one, removing deletes by id, and the queries filter or count by type.
 * MailCommand writes to it, and MailUIContent and MainPage read from it.
 */
using UnityEngine;
using System.Collections.Generic;
using Mail;

// 邮件model
public class MailModel : BaseModel
{
	public MailModel()
	{
		
	}

    public static string MAIL_REFRESH = "MailRefresh";
    public static string MAIL_DELETE = "MailDelete";

    List<MailInfo> mailInfoList = new List<MailInfo>();

    public List<MailInfo> GetArenaChallengeLogs()
    {
        List<MailInfo> rest = new List<MailInfo>();
        foreach (MailInfo mail in mailInfoList)
        {
            if (mail.type == MailType.ARENA_ALL)
            {
                rest.Add(mail);
            }
        }
        return rest;
    }

    /// <summary>
    /// Linear scan that returns the first position whose id matches, or -1 when none does; add and
    /// remove use -1 to choose between appending and doing nothing.
    /// </summary>
    public int getMailIndex(int mailId)
    {
        for (int i = 0; i < mailInfoList.Count; i ++)
        {
            if (mailInfoList[i].id == mailId)
            {
                return i;
            }
        }
        return -1;
    }

    public void addMailInfo(MailInfo mailInfo)
    {
        int index = getMailIndex(mailInfo.id);
        if (index >= 0)
        {
            mailInfoList[index] = mailInfo;
        }
        else
        {
            mailInfoList.Add(mailInfo);
        }
    }

    public void removeMailById(int mailId)
    {
        int index = getMailIndex(mailId);
        if (index >= 0)
        {
            mailInfoList.RemoveAt(index);
        }
    }

    /// <summary>
    /// Returns the model's own list rather than a copy, so a caller that changes it changes the
    /// model.
    /// </summary>
    public List<MailInfo> getMailInfoList()
    {
        return mailInfoList;
    }

    /// <summary>
    /// Counts mails of type Reward; MainPage shows its mail hint when this is above zero, and
    /// MailUIContent puts it into the tip text.
    /// </summary>
    public int getRewardMailSize()
    {
        int count = 0;
        foreach (MailInfo info in mailInfoList)
        {
            if (info.type == MailType.Reward)
            {
                count++;
            }
        }
        return count;
    }
}
