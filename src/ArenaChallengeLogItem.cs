/*
 * Shows one arena challenge log entry built from a mail. SetData splits the mail's parameters: all
 * but the last four fill the mail template's text, while the last four carry the avatar and the
 * rival's id. The view button sends that id with SeeOtherPlayerInfo.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 竞技场记录界面子项
/// </summary>
public class ArenaChallengeLogItem : BaseUIContent
{
    public UIAtlas heroAtlas;
    public UIAtlas monsterAtlas;

    private Mail.MailInfo data;
    private List<string> normalParams;
    private List<string> extraParams;

    private UISprite avatarImage;
    private UIButton viewButton;
    private UIButton messageButton;
    private UILabel infoLabel;

    private void Awake()
    {
        //组件设置
        Transform tfm = gameObject.transform;
        avatarImage = tfm.FindChild("Avatar Background/Avatar Image").GetComponent<UISprite>();
        viewButton = tfm.FindChild("View Button").GetComponent<UIButton>();
        messageButton = tfm.FindChild("Message Button").GetComponent<UIButton>();
        infoLabel = tfm.FindChild("Info Label").GetComponent<UILabel>();

        UIEventListener.Get(viewButton.gameObject).onClick = OnViewButtonClick;
        UIEventListener.Get(messageButton.gameObject).onClick = OnMessageButtonClick;
    }
    public void SetData(Mail.MailInfo data)
    {
        if (data != null)
        {
            this.data = data;
            //初始化列表
            normalParams = new List<string>();
            extraParams = new List<string>();

            //最后4个参数作为额外参数
            for (int i = 0, length = data.@params.Count; i < length; i++)
            {
                string param = data.@params[i];
                // E.g. seven params put indices 0 to 2 in normalParams and 3 to 6 in extraParams;
                // with four or fewer params, every one is extra.
                if (i < length - 4)
                {
                    normalParams.Add(param);
                }
				else {
					extraParams.Add(param);
				}
            }
            ShowAvatar();
            ShowInfo();
        }
    }
    //头像设置
    private void ShowAvatar()
    {
        if(data != null)
        {
            // The last param is parsed as an int and shown as hero_00 plus that number, using the
            // atlas already set on the prefab. Fewer than four params throw here.
            int prof = System.Int32.Parse(extraParams[3]);
            avatarImage.spriteName = "hero_00" + prof.ToString();
        }
    }

    private void ShowInfo()
    {
        if(data!=null)
        {
            MailIdConfigData schema = dataManager.GetData<MailIdConfigData>(data.mailId);
            if(schema != null)
            {
                // Without a MailIdConfigData for mailId, the label keeps its old text.
                infoLabel.text = HTMLTextParser.FillParams(schema.content, normalParams.ToArray());
            }
        }
    }
    /// <summary>
    /// 点击查看对手信息
    /// </summary>
    /// <param name="go">Go.</param>
    public void OnViewButtonClick(GameObject go)
    {
		Params para = new Params ();
		// The second of the last four params is the id sent to SeeOtherPlayerInfo.
		para.Set("ID",System.Int32.Parse( extraParams[1] ));
		SendNotification("SeeOtherPlayerInfo", para);
	}
    /// <summary>
    /// 点击留言按钮
    /// </summary>
    /// <param name="go">Go.</param>
    private void OnMessageButtonClick(GameObject go)
    {
        
    }
}//end ArenaChallengeLogItem
