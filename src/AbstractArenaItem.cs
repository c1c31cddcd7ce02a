/*
 * Fills one arena row with a rival's avatar, name with an optional title, rank and fighting value.
 * Awake finds the three widgets under fixed child paths. SetData stores the item info and redraws
 * the three parts in turn, and subclasses extend both steps. Texts use NGUI colour tags, where
 * [rrggbb] opens a colour and [-] closes it.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 竞技场子项抽象类
/// </summary>
public abstract class AbstractArenaItem : BaseUIContent
{
    public UIAtlas heroAtlas;
    public UIAtlas monsterAtlas;

    protected Arena.ArenaItemInfo data;

    protected UISprite avatarImage;
    protected UILabel nameLabel;
    protected UILabel rankLabel;

    protected virtual void Awake()
    {
        //设置组件
        UnityEngine.Transform tfm = transform;
        // FindChild returns null when a path is missing, so a renamed child makes Awake throw a
        // NullReferenceException.
        avatarImage = tfm.FindChild("Avatar Background/Avatar Image").GetComponent<UISprite>();
        nameLabel = tfm.FindChild("Name Label").GetComponent<UILabel>();
        rankLabel = tfm.FindChild("Rank Label").GetComponent<UILabel>();
    }
    public virtual void SetData(Arena.ArenaItemInfo itemInfo)
    {
        // A null info is ignored, and the row keeps what it showed before.
        if(itemInfo != null)
        {
            //临时数据
            data = itemInfo;
            ShowAvatar();
            ShowNameAndTitle();
            ShowRankAndFighting();
        }
    }

    private void ShowAvatar()
    {
        if(data != null && avatarImage != null)
        {
            if(data.identityType == (int)Common.RoleType.ROLE_TYPE_PLAYER)
            {
                avatarImage.atlas = heroAtlas;
                // Players use the config id after two zeros, e.g. cfgItemId 3 gives hero_003.
                avatarImage.spriteName = "hero_00" + data.cfgItemId.ToString();
            }
            else
            {
                avatarImage.atlas = heroAtlas;
                // Others take the three characters after the first one of prof's text, e.g. a prof
                // reading 1201 gives hero_201. A text shorter than four characters throws.
                avatarImage.spriteName = "hero_" + data.prof.ToString().Substring(1, 3);
            }
        }
    }

    private void ShowNameAndTitle()
    {
        if(data != null && nameLabel != null)
        {
            if(data.identityType == (int)Common.RoleType.ROLE_TYPE_MONSTER)
            {
                monsterData monsterSchema = dataManager.GetData<monsterData>(data.cfgItemId);
                nameLabel.text = "[ffffff]" + monsterSchema.name + "[-]\t";
            }
            else
            {
                nameLabel.text = "[ffffff]" + data.name + "[-]\t";
            }
            // A titleId of 0 means no title; any other id appends that title's name in bold
            // brackets.
            if( data.titleId != 0)
            {
                PlayerTitleData playerTitleSchema = dataManager.GetData<PlayerTitleData>(data.titleId);
                nameLabel.text += "[b][00d7ff][" + playerTitleSchema.name + "][-][-]";
            }
        }
    }
    private void ShowRankAndFighting()
    {
        if(data != null && rankLabel != null)
        {
            rankLabel.text = "[00e4ff]" + GetLangValue("@Ranking") + "[-][ffd200]" + data.rank.ToString() + "[-]    [00e4ff]" + GetLangValue("@Fighting") + "[-][ffd200]" + data.fightValue.ToString() + "[-]";
        }
    }

}//end AbstractArenaItem
