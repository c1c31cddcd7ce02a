/*
 * Wraps one combatant's panel on the battle screen. The constructor finds the name, HP, MP,
 * avatar, dead-icon and buff widgets under the given transform, then creates a hit effect, a heal
 * effect and three floating-text objects and parents them to it. Show fills the panel from a
 * character's starting stats and keeps them as the maximum values. Update then compares each later
 * Person snapshot against those values to drive the bars, the "current/total" HP text and the dead
 * icon. ShowEffectValue sends a typed number to one of the three floating texts, and Reset blanks
 * the panel so the slot can be reused.
 */
using UnityEngine;

/// <summary>
/// 战斗中单个人物信息
/// </summary>
public class BattleActorInfo : AbstractBattleGameObject {

    /// <summary>
    /// Every child path looked up here must exist under trans. isEnemy mirrors effect placement to
    /// the right (x = 90, versus -95 for allies), and Show uses it to choose the label order.
    /// </summary>
    public 	BattleActorInfo(Transform trans, bool isEnemy = false) : base(trans) {
		this.isEnemy = isEnemy;
        nameLabel = trans.FindChild("Name Label").GetComponent<UILabel>();
		hpLabel = trans.FindChild("HP/Label").GetComponent<UILabel>();
		hpBar = trans.FindChild("HP").GetComponent<UIProgressBar>();
		mapBackground = trans.FindChild("MP Background").GetComponent<UISprite>();
		mpBar = mapBackground.transform.FindChild("MP").GetComponent<UIProgressBar>();
		img = trans.FindChild("Img").GetComponent<UITexture>();
        deadIcon = trans.FindChild("Dead Icon").GetComponent<UISprite>();
        buffLabel = trans.FindChild("Buff Label").GetComponent<UILabel>();

        // The damage effect gets a BattleVFX component, which deactivates the object once its
        // UI2DSpriteAnimation stops playing. ShowDamageVFX therefore only has to restart the
        // animation and reactivate the object.
        GameObject dameVFXObj = AssetManager.GetInstances().GetGameObject(DAMAGE_VFX_PATH, false);
        dameVFXObj.AddComponent<BattleVFX>();
        damageVFX = dameVFXObj.GetComponent<UI2DSpriteAnimation>();
        dameVFXObj.transform.parent = trans;
        dameVFXObj.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        if (isEnemy)
        {
            dameVFXObj.transform.localPosition = new Vector3(90f, -35f, 0f);
        }
        else
        {
            dameVFXObj.transform.localPosition = new Vector3(-95f, -35f, 0f);
        }

        GameObject healVfxObj = AssetManager.GetInstances().GetGameObject(HEAL_VFX_PATH, false);
        healVfxObj.AddComponent<BattleVFX>();
        healVFX = healVfxObj.GetComponent<Animator>();
        healVfxObj.transform.parent = trans;
        healVfxObj.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
        if (isEnemy)
        {
            healVfxObj.transform.localPosition = new Vector3(90f, -35f, 0f);
        }
        else
        {
            healVfxObj.transform.localPosition = new Vector3(-95f, -35f, 0f);
        }

        // Three empty UIWidget anchors at y = -50 (x = -75, 0 and 75) give the MP, damage and HP
        // floating texts separate spots, so numbers that appear together do not overlap. Each
        // anchor copies the depth of the root UISprite so it sorts with the panel, which means the
        // root must carry a UISprite.
        GameObject mpTextTarget = new GameObject();
        mpTextTarget.AddComponent<UIWidget>().depth = viewGameObject.GetComponent<UISprite>().depth;
        mpTextTarget.name = "MP Text Target";
        mpTextTarget.transform.parent = trans;
        mpTextTarget.transform.localPosition = new Vector3(-75f, -50f, 0f);

        GameObject damageTextTarget = new GameObject();
        damageTextTarget.AddComponent<UIWidget>().depth = viewGameObject.GetComponent<UISprite>().depth;
        damageTextTarget.name = "Damage Text Target";
        damageTextTarget.transform.parent = trans;
        damageTextTarget.transform.localPosition = new Vector3(0f, -50f, 0f);

        GameObject hpTextTarget = new GameObject();
        hpTextTarget.AddComponent<UIWidget>().depth = viewGameObject.GetComponent<UISprite>().depth;
        hpTextTarget.name = "HP Text Target";
        hpTextTarget.transform.parent = trans;
        hpTextTarget.transform.localPosition = new Vector3(75f, -50f, 0f);

        // Each HUD text instance gets a UIFollowTarget aimed at its anchor, so NGUI keeps the text
        // placed over that anchor.
        GameObject recoverMPTextObject = AssetManager.GetInstances().GetGameObject(HUD_TEXT_PATH, false);
        recoverMPText = recoverMPTextObject.GetComponent<HUDText>();
        UIFollowTarget followTarget = recoverMPTextObject.AddComponent<UIFollowTarget>();
        followTarget.target = mpTextTarget.transform;
        recoverMPTextObject.transform.parent = trans;

        GameObject damageTextObject = AssetManager.GetInstances().GetGameObject(HUD_TEXT_PATH, false);
        damageText = damageTextObject.GetComponent<HUDText>();
        followTarget = damageTextObject.AddComponent<UIFollowTarget>();
        followTarget.target = damageTextTarget.transform;
        damageTextObject.transform.parent = trans;

        GameObject recoverHPTextObject = AssetManager.GetInstances().GetGameObject(HUD_TEXT_PATH, false);
        recoverHPText = recoverHPTextObject.GetComponent<HUDText>();
        followTarget = recoverHPTextObject.AddComponent<UIFollowTarget>();
        followTarget.target = hpTextTarget.transform;
        recoverHPTextObject.transform.parent = trans;

        // Effects start hidden. The dead icon stays hidden until Update sees HP reach zero.
        HideDamageVFX();
        HideDeadIcon();
	}

    /// <summary>
    /// Text colours for MP recovery and critical hits. The other effect types use Unity's built-in
    /// colours.
    /// </summary>
    private static Color recoverMPColor = new Color(0f, 181f / 255f, 1f);
    private static Color critsColor = new Color(1f, 210f / 255f, 0f);

	public void ShowDeadIcon()
	{
		deadIcon.gameObject.SetActive(true);
	}
	
	public void HideDeadIcon()
	{
		deadIcon.gameObject.SetActive(false);
	}

	public void SetAvatar(Texture tex)
	{
		img.mainTexture = tex;
	}
	
	/// <summary>
	/// The character's hp and mp are treated as maximums: the label starts as "hp/hp" and both bars
	/// start full. Only the main role, matched by id against RoleModel's main role, gets "name
	/// Lv.N". Every other ally and every enemy gets "Lv.N name", for example level 12 gives "Lv.12
	/// name". A null character still shows the panel and hides the dead icon, but leaves the labels
	/// unchanged.
	/// </summary>
	public void Show(Battle.BattleInfo.Character character)
	{
	    HideDeadIcon();
		Show();
        if (character != null)
        {
            this.character = character;
            string name = string.Empty;
            string text = character.name;
            if (isEnemy)
            {
                name = "Lv." + character.level + " " + text;
            }
            else
            {
                if (character.id == ModelManager.Instance.CreateModel<RoleModel>().mainRole.roleId)
                {
                    name = text + " Lv." + character.level;
                }
                else
                {
                    name = "Lv." + character.level + " " + text;
                }
            }
            nameLabel.text = name;
            hpLabel.text = this.DisplayCharacterProperty(character.hp, character.hp);
            // The MP background is only switched on here and is only switched off by Reset.
            if (character.mp != 0)
            {
                mapBackground.gameObject.SetActive(true);
            }
            hpBar.value = 1;
            mpBar.value = 1;
        }
	}

    /// <summary>
    /// 显示受伤特效
    /// </summary>
    public void ShowDamageVFX()
    {
        // Play is called before the object is activated. BattleVFX hides the object again when the
        // animation ends.
        damageVFX.Play();
        damageVFX.gameObject.SetActive(true);
    }

    /// <summary>
    /// 取消受伤特效
    /// </summary>
    public void HideDamageVFX()
    {
        damageVFX.gameObject.SetActive(false);
    }

    /// <summary>
    /// 更新信息
    /// </summary>
	public void Update(Battle.BattleInfo.Person person)
	{
        // The character stored by Show is the denominator, so Show must have run for this slot
        // first. Example: person.hp 450 against a maximum of 1200 gives the label "450/1200" and a
        // bar value of 0.375. A ratio of exactly 0 shows the dead icon, and any other ratio hides
        // it.
        if (person != null)
        {
            if (hpLabel != null)
            {
                hpLabel.text = this.DisplayCharacterProperty(person.hp, character.hp);
                float hpRatio = (float)person.hp / (float)character.hp;
                hpBar.value = hpRatio;
                if (hpRatio == 0f)
                {
                    ShowDeadIcon();
                }
                else
                {
                    HideDeadIcon();
                }

                // MP is only updated when the maximum MP is nonzero, which avoids dividing by zero
                // for characters without MP.
                if (character.mp != 0)
                {
                    float mpRatio = (float)person.mp / (float)character.mp;
                    mpBar.value = mpRatio;
                }
            }
        }
	}

    /// <summary>
    /// 显示某个效果值
    /// </summary>
    /// <param name="type">效果类型.0(伤害),1(暴击),2(miss),3(回血),4(回魔),5(吸血)</param>
    /// <param name="value">效果对应的数值</param>
    public void ShowEffectValue(int type, int value)
    {
        HUDText hudText = null;
        // displayText is an object so that a number and the "MISS" string can go through the same
        // Add call.
        object displayText = value;
        Color textColor = Color.white;
        

        switch (type)
        {
            // Damage and crits are shown negated in the damage text, so 250 displays as -250. Miss
            // uses the HP text slot, and heals keep the positive value.
            case 0:
                displayText = -value;
                textColor = Color.red;
                hudText = damageText;
                break;
            case 1:
                displayText = -value;
                textColor = critsColor;
                hudText = damageText;
                break;
            case 2:
                displayText = "MISS";
                textColor = Color.white;
                hudText = recoverHPText;
                break;
            case 3:
                hudText = recoverHPText;
                textColor = Color.green;
                break;
            case 4:
                hudText = recoverMPText;
                textColor = recoverMPColor;
                break;
            case 5:
                hudText = recoverHPText;
                textColor = Color.green;
                break;
            default:
                break;
        }
        hudText.Add(displayText, textColor, 1f);
    }

    public void ShowBuffString(string text)
    {
        buffLabel.text = text;
    }

	/// <summary>
	/// Hides the panel and returns it to its empty state, including the MP background that Show may
	/// have enabled. BattleHUD.ResetCharacters calls this between battles.
	/// </summary>
	public void Reset()
	{
		Hide();
		HideDeadIcon();
        ShowBuffString(string.Empty);
        mapBackground.gameObject.SetActive(false);
        nameLabel.text = string.Empty;
        hpLabel.text = string.Empty;
        hpBar.value = 1;
        mpBar.value = 1;
	}

    /// <summary>
    /// Example: 450 and 1200 give "450/1200".
    /// </summary>
    private string DisplayCharacterProperty(int currentValue, int totalValue)
    {
        return currentValue + "/" + totalValue;
    }

    private const string HUD_TEXT_PATH = "UI/Battle/HUD Text";
    private const string DAMAGE_VFX_PATH = "Effect/Damage Effect";
    private const string HEAL_VFX_PATH = "Effect/huixue";
    private UILabel nameLabel;
    private UILabel hpLabel;
    private UILabel buffLabel;
    private UIProgressBar hpBar;
    private UIProgressBar mpBar;
    private UISprite mapBackground;
    /// <summary>
    /// Starting stats from the last Show. Update treats its hp and mp as the maximum values.
    /// </summary>
    private Battle.BattleInfo.Character character;
    private HUDText recoverMPText;
    private HUDText damageText;
    private HUDText recoverHPText;
    private UI2DSpriteAnimation damageVFX;
    private Animator healVFX;
    private UITexture img;
    private UISprite deadIcon;
    private bool isEnemy;
}
