/*
 * Lays out the overlay of the battle scene: five BattleActorInfo panels (main actor, mercenary and
 * three enemy slots) plus banner sprites for the VS, win, lose, searching and battle-start states.
 * Character records come in through ShowCharacter, which picks an avatar path by character type
 * and a panel by position. Action records come in through ShowActionEffect, which passes each
 * affected Person to ShowPersonEffect. That method shows effect numbers and hit effects, builds
 * buff text and updates the bars. ResetCharacters clears the banners, icons and four of the five
 * panels between battles.
 */
using UnityEngine;
using QuickUnity.Utilitys;

/// <summary>
/// 战斗场景中人物信息的接口类
/// </summary>
public class BattleHUD : AbstractBattleGameObject {

	public BattleHUD(Transform trans) : base(trans) {
        vsIcon = trans.FindChild("VS Icon/VS").GetComponent<UISprite>();
		bossIcon = trans.FindChild("VS Icon/BOSS").GetComponent<UISprite>();
		arenaIcon = trans.FindChild("VS Icon/Arena").GetComponent<UISprite>();
		countdownLabel = trans.FindChild("Countdown Label").GetComponent<UILabel>();
		winText = trans.FindChild("Win Text").GetComponent<UISprite>();
		loseText = trans.FindChild("Lose Text").GetComponent<UISprite>();
        searchingText = trans.FindChild("Searching Text").GetComponent<UISprite>();
		searchingTextTween = trans.FindChild("Searching Text").GetComponent<TweenAlpha>();
		battleStartText = trans.FindChild("Battle Start Text").GetComponent<UISprite>();
		
		// Ally panels are built with isEnemy false and the three enemy panels with true, which
		// places their effects on the opposite side.
		mainActorInfo = new BattleActorInfo(trans.FindChild("Main Actor Info"));
		mercenaryInfo = new BattleActorInfo(trans.FindChild("Mercenary Info"));
		enemyAInfo = new BattleActorInfo(trans.FindChild("Enemy Info 1"), true);
        enemyBInfo = new BattleActorInfo(trans.FindChild("Enemy Info 2"), true);
        enemyCInfo = new BattleActorInfo(trans.FindChild("Enemy Info 3"), true);

        ResetCharacters();
    }
    
    /// <summary>
    /// 重置所有人物信息
    /// </summary>
    public void ResetCharacters()
    {
		HideWin();
		HideLose();
		HideSearchingAni();
		HideCountDownLabel();
		HideBattleStartText();
		
		// mainActorInfo is not reset here, so the main actor's panel keeps its content across
		// battles.
		mercenaryInfo.Reset();
		enemyAInfo.Reset();
		enemyBInfo.Reset();
		enemyCInfo.Reset();
		
		vsIcon.gameObject.SetActive(false);
		bossIcon.gameObject.SetActive(false);
		arenaIcon.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// 改变VS图标的显示
    /// </summary>
    public void ChangeBattleVSIcon(Battle.BattleInfo info)
    {
        // The icons are only switched on here. ResetCharacters switches all three off, so it must
        // run between battles or two icons can show at once.
        switch (info.battleType)
        {
            case 2: // Boss战
            case 6: // 公会Boss战
                bossIcon.gameObject.SetActive(true);
                break;

            case 3: // 竞技场
                arenaIcon.gameObject.SetActive(true);
                break;

            default:
                vsIcon.gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// 在战斗场景上显示单个人物的信息
    /// </summary>
	public void ShowCharacter(Battle.BattleInfo.Character character)
	{
        // Any pos other than 0, 2, 1, 3 or 5 falls through to enemyCInfo, the initial value. For
        // type 1 the path is "Heros/hero_00" plus itemId, so itemId 3 gives "Heros/hero_003". Type
        // 2 uses the prof field of the role data looked up by itemId. Other types leave the path
        // empty.
        BattleActorInfo actorInfo = enemyCInfo;
        string imgTexturePath = string.Empty;
        switch (character.type)
        {
            case 1: // mainrole
                imgTexturePath = "Heros/hero_00" + character.itemId;
                break;
			
			case 2: // Role
                roleData rData = dataManager.GetData<roleData>((int)character.itemId);
                imgTexturePath = "Heros/" + rData.prof;
                break;
			
			case 3: // Monster
                imgTexturePath = DataUtility.GetMonsterAvatarImgPath(character.itemId);
                break;
        }

        switch (character.pos)
        {
            case 0: // 主角
                actorInfo = mainActorInfo;
                break;

            case 2: // 佣兵
                actorInfo = mercenaryInfo;
                break;

            case 1: // 组队怪1
                actorInfo = enemyAInfo;
                break;

            case 3: // 组队怪2
                actorInfo = enemyBInfo;
                break;

            case 5: // 组队怪3
                actorInfo = enemyCInfo;
                break;

            default:
                break;
        }

        // Show runs before the avatar is set, and the texture is loaded synchronously through
        // AssetManager.
        actorInfo.Show(character);
		Texture tex = AssetManager.GetInstances().GetAsset<Texture>(imgTexturePath);
        actorInfo.SetAvatar(tex);
    }

    /// <summary>
    /// 显示动作对应的效果
    /// </summary>
    public void ShowActionEffect(Battle.BattleInfo.Action action)
    {
        // Each passive person gets its number and the damage effect. The active person gets the
        // hit effect only when the passive list is null or empty. Example: an action with two
        // passive targets leaves the active person unflashed, and the same action with none
        // flashes it. Action types 1 and 2 never flash the active person and pass buffFlag true
        // instead.
        Battle.BattleInfo.Person active = action.active;

        bool hitFlag = false;
        bool buffFlag = false;
        
        if (action.passive != null)
        {
            foreach (Battle.BattleInfo.Person person in action.passive)
            {
				ShowPersonEffect(person,true,false);
            }

            if (action.passive.Count == 0)
            {
                hitFlag = true;
            }
        }
        else
        {
            hitFlag = true;
        }

        if (action.type == 1 || action.type == 2)//如果是寻找对手或者战斗类型，则不显示
        {
            hitFlag = false;
            buffFlag = true;
        }

        if(active != null)
        {
			ShowPersonEffect(active,hitFlag,buffFlag);
        }
    }

    /// <summary>
    /// 显示人物身上的效果
    /// </summary>
    private void ShowPersonEffect(Battle.BattleInfo.Person person,bool hitFlag = false,bool buffFlag = false)
    {
        BattleActorInfo actorInfo = null;
        bool noPos = false;
		switch (person.pos)
        {
            case 0: // 主角
                actorInfo = mainActorInfo;
                break;

            case 2: // 佣兵
                actorInfo = mercenaryInfo;
                break;

            case 1: // 组队怪1
                actorInfo = enemyAInfo;
                break;

            case 3: // 组队怪2
                actorInfo = enemyBInfo;
                break;

            case 5: // 组队怪3
                actorInfo = enemyCInfo;
                break;

            default:
                noPos = true;
                break;
        }

        // A number is shown only for a mapped position whose effect object has both effectType and
        // effectValue, as checked by ObjectUtility.ContainProperty.
        if (!noPos && ObjectUtility.ContainProperty(person.effect, "effectType") && ObjectUtility.ContainProperty(person.effect, "effectValue"))
        {
            actorInfo.ShowEffectValue((int)person.effect.effectType, (int)person.effect.effectValue);
        }

        if (!noPos && hitFlag)
        {
            actorInfo.ShowDamageVFX();
        }

        // Each buff id is looked up in buffData. gain 1 goes to the good list and any other value
        // to the bad list, each entry written as " name+rounds ", so a buff name followed by 2
        // rounds reads " name2 ". Each non-empty list is wrapped by its fight-log template, and
        // the good text comes first. Unknown ids log a warning and are skipped.
        string buffText = string.Empty;
        if (person.buffInfo != null) // buffInfo为null表示无buff信息
        {
            string goodBuffs = string.Empty;
            string badBuffs = string.Empty;

            foreach (Battle.BattleInfo.BuffInfo buffInfo in person.buffInfo)
            {
                buffData data = DataManager.Instance.GetData<buffData>((int)buffInfo.buffId);
                if (data != null)
                {
                    if (data.gain == 1) // 增益
                    {
                        goodBuffs += " " + data.name + buffInfo.buffRound + " ";
                    }
                    else
                    {
                        badBuffs += " " + data.name + buffInfo.buffRound + " ";
                    }
                }
                else
                {
                    Debug.LogWarning("技能id为: " + buffInfo.buffId + "不存在");
                }
            }

            if (person.buffInfo.Count > 0)
            {
                if (goodBuffs != string.Empty)
                {
                    goodBuffs = BattleActionParser.GetInstance().GetFightLogConfigText((int)FightLogConfigType.FIGHT_LOG_GOOD_BUFF, new string[] { goodBuffs }); // 获得了增益buff
                }

                if (badBuffs != string.Empty)
                {
                    badBuffs = BattleActionParser.GetInstance().GetFightLogConfigText((int)FightLogConfigType.FIGHT_LOG_BAD_BUFF, new string[] { badBuffs }); // 获得了负面buff
                }

                buffText = goodBuffs + badBuffs;
            }
        }
        else
        {
            buffText = string.Empty;
        }

        // Any nonzero status clears the buff text, even when buffs were listed.
        if ((int)person.status != 0)
        {
            buffText = string.Empty;
        }

		
		// A person with an unmapped position has no panel, so the buff text and bars are not
		// updated.
		if(actorInfo != null)
		{
        	actorInfo.ShowBuffString(buffText);
        	actorInfo.Update(person);
		}
    }

    /// <summary>
    /// 设置计数器数值
    /// </summary>
    public void SetCountDown(int value)
	{
		countdownLabel.gameObject.SetActive(true);
        countdownLabel.text = value.ToString();
	}

    /// <summary>
    /// 隐藏计数器
    /// </summary>
    public void HideCountDownLabel()
    {
        countdownLabel.gameObject.SetActive(false);
    }

    public void ShowWin()
	{
		winText.gameObject.SetActive(true);
	}
	
	public void HideWin()
	{
		winText.gameObject.SetActive(false);
	}
	
	public void ShowLose()
	{
		loseText.gameObject.SetActive(true);
	}
	
	public void HideLose()
	{
		loseText.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// The sprite and its TweenAlpha are toggled together, so the fade runs only while the text is
	/// visible.
	/// </summary>
	public void ShowSearchingAni()
	{
        searchingText.gameObject.SetActive(true);
		searchingTextTween.enabled = true;
	}
	
	public void HideSearchingAni()
	{
        searchingText.gameObject.SetActive(false);
		searchingTextTween.enabled = false;
	}
	
	public void ShowBattelStartText()
	{
		battleStartText.gameObject.SetActive(true);
	}
	
	public void HideBattleStartText()
	{
		battleStartText.gameObject.SetActive(false);
	}
	
    private UISprite vsIcon;
    private UISprite bossIcon;
	private UISprite arenaIcon;
    private UILabel countdownLabel;
    private BattleActorInfo mainActorInfo;
    private BattleActorInfo mercenaryInfo;
    private BattleActorInfo enemyAInfo;
    private BattleActorInfo enemyBInfo;
    private BattleActorInfo enemyCInfo;
    private UISprite winText;
    private UISprite loseText;
    private UISprite searchingText;
    private TweenAlpha searchingTextTween;
    private UISprite battleStartText;
}
