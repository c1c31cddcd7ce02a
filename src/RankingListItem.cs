/*
 * Displays one ranking entry. Awake finds its child widgets by hierarchy path, and SetData stores
 * the entry, then fills in the avatar, name and title, rank and fighting value, medal and
 * signature. Each display step returns early if data or its widget is missing. The view button
 * sends a SeeOtherPlayerInfo notification with the entry's player id.
 */
using UnityEngine;

public class RankingListItem : BaseUIContent
{
    private ProfRank.RankItemInfo data;

    private UISprite avatarImage;

    private UILabel nameLabel;

    private UILabel rankLabel;

    private UISprite itemBackground;

    private UILabel signLabel;

    private UISprite medalBorder;

    private UISprite medal;

    private void Awake()
    {
        Transform transform = base.transform;
        // These child paths must match the list item prefab's hierarchy.
        this.avatarImage = transform.FindChild("Avatar Background/Avatar Image").GetComponent<UISprite>();
        this.nameLabel = transform.FindChild("Name Label").GetComponent<UILabel>();
        this.rankLabel = transform.FindChild("Rank Label").GetComponent<UILabel>();
        // The background sprite sits on the item's root object, and ShowMedal retints it.
        this.itemBackground = transform.GetComponent<UISprite>();
        this.signLabel = transform.FindChild("Sign Label").GetComponent<UILabel>();
        this.medalBorder = transform.FindChild("Medal Border").GetComponent<UISprite>();
        this.medal = this.medalBorder.transform.FindChild("Medal").GetComponent<UISprite>();
    }

    public void SetData(ProfRank.RankItemInfo itemInfo)
    {
        // A null entry leaves the previous display and data untouched.
        if (itemInfo == null)
        {
            return;
        }
        this.data = itemInfo;
        this.ShowAvatar();
        this.ShowNameAndTitle();
        this.ShowRankAndFighting();
        this.ShowMedal();
        this.ShowSign();
    }

    private void ShowAvatar()
    {
        if (this.data == null || this.avatarImage == null)
        {
            return;
        }
        // The sprite name is "hero_00" joined with cfgItemId, so 5 gives "hero_005" and 12 gives
        // "hero_0012".
        this.avatarImage.spriteName = "hero_00" + this.data.cfgItemId;
    }

    private void ShowNameAndTitle()
    {
        if (this.data == null || this.nameLabel == null)
        {
            return;
        }
        // Player ids of 9000 and above are looked up as monster config rows. The name comes from
        // the row, or from the entry itself if no row exists.
        if (this.data.playerId >= 9000)
        {
            monsterData data = this.dataManager.GetData<monsterData>(this.data.playerId);
            if (data == null)
            {
                // NGUI color markup: the name is wrapped in a white tag closed by [-], and a tab
                // comes before any title.
                this.nameLabel.text = "[ffffff]" + this.data.name + "[-]\t";
            }
            else
            {
                this.nameLabel.text = "[ffffff]" + data.name + "[-]\t";
            }
        }
        else
        {
            this.nameLabel.text = "[ffffff]" + this.data.name + "[-]\t";
        }
        // A title of 0 adds nothing; any other title is appended bold in light blue inside square
        // brackets.
        if (this.data.title != 0)
        {
            PlayerTitleData data2 = this.dataManager.GetData<PlayerTitleData>(this.data.title);
            UILabel label = this.nameLabel;
            label.text += string.Concat(new string[]
            {
                "[b][00d7ff][",
                data2.name,
                "][-][-]"
            });
        }
    }

    private void ShowRankAndFighting()
    {
        if (this.data == null || this.rankLabel == null)
        {
            return;
        }
        // The rank and fighting value are shown as localized captions in blue followed by values
        // in gold.
        this.rankLabel.text = string.Concat(new string[]
        {
            "[00e4ff]",
            base.GetLangValue("@Ranking"),
            "[-][ffd200]",
            this.data.rank.ToString(),
            "[-]    [00e4ff]",
            base.GetLangValue("@Fighting"),
            "[-][ffd200]",
            this.data.fightValue.ToString(),
            "[-]"
        });
    }

    private void ShowMedal()
    {
        if (this.data == null)
        {
            return;
        }
        // The default light-blue tint and the img_236 background are used for ranks outside the
        // top three.
        Color color = new Color(0.764705896f, 0.8431373f, 1f, 1f);
        string text = "img_236";
        // For the top three, the alternate background and the medal border are shown. Rank 1 gets
        // img_178 with a red tint, rank 2 gets img_179 in white, and rank 3 gets img_180 with the
        // default tint.
        if (this.data.rank == 1 || this.data.rank == 2 || this.data.rank == 3)
        {
            text = "img_236a";
            this.medalBorder.gameObject.SetActive(true);
            string text2 = "img_178";
            switch (this.data.rank)
            {
                case 1:
                    text2 = "img_178";
                    color = new Color(1f, 0.572549045f, 0.572549045f, 1f);
                    break;
                case 2:
                    text2 = "img_179";
                    color = Color.white;
                    break;
                case 3:
                    text2 = "img_180";
                    break;
            }
            this.medal.spriteName = text2;
        }
        else
        {
            // Every rank outside the top three hides the medal.
            this.medalBorder.gameObject.SetActive(false);
        }
        this.itemBackground.spriteName = text;
        this.itemBackground.color = color;
    }

    private void ShowSign()
    {
        if (this.data == null || this.signLabel == null)
        {
            return;
        }
        this.signLabel.text = this.data.signature;
    }

    public void OnViewButtonClick(GameObject go)
    {
        Params @params = new Params();
        // The player id is sent under the "ID" key as the only parameter.
        @params.Set("ID", this.data.playerId);
        base.SendNotification("SeeOtherPlayerInfo", @params);
    }
}
