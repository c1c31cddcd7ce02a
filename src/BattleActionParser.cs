/*
 * Turns server battle actions into display lines built from fight-log templates. A caller first
 * sets the fight's characters with SetCharacters. It then passes each action to Parse, which picks
 * a formatting method by action type and skill or buff id. Each formatting method finds the actor
 * and targets by pos in the shared charactersDic. It chooses the player or enemy template by the
 * side of the actor and fills the template with FillParams, always passing the round first. When a
 * needed pos is not in the dictionary, the method returns empty or partial text instead of
 * throwing.
 */
using QuickUnity.Utilitys;
using System.Collections.Generic;
using UnityEngine;
using System;
/// <summary>
/// 战斗动作解析；
/// </summary>
public class BattleActionParser : HTMLTextParser
{
    /// <summary>
    /// Skill ids that Parse sends to GetSelfBuffSkillText for type-3 actions. This list is checked
    /// before the single-id cases 2, 25 and 5, none of which appear in it.
    /// </summary>
    private static List<int> BUFF_SKILLS;
    /// <summary>
    /// The single parser built on the first GetInstance call. Its templates are read once at that
    /// time and reused for every later parse.
    /// </summary>
    private static BattleActionParser instance;

    //所有类型解析出的最终写入字符串
    private string skillAttackTpl;
    /// <summary>
    /// Each enemy* template is the counterpart of the field above it and is chosen when
    /// IsEnemy(action.active.pos) is true.
    /// </summary>
    private string enemySkillAttackTpl;
    private string attackTpl;
    private string enemyAttackTpl;
    private string commonAttackTpl;
    private string enemyCommonAttackTpl;
    private string recoverMPTpl;
    private string enemyRecoverMPTpl;
    /// <summary>
    /// GetCommonAttackText appends this to a normal attack line when the target's effectType is 1.
    /// </summary>
    private string criticalStrikes;
    //闪避
    private string miss;
    private string recoverHPTpl;
    private string enemyRecoverHPTpl;
    private string skipBattleTpl;
    private string enemySkipBattleTpl;
    private string avoidBuffTpl;
    private string enemyAvoidBuffTpl;
    private string useBuffForSelfTpl;
    private string enemyUseBuffForSelfTpl;
    private string rageDamageTpl;
    /// <summary>
    /// GetBuffForAllText uses this template for both sides; it has no enemy counterpart.
    /// </summary>
    private string ussBuffForOtherTpl;
    //偷窃金钱
    private string stealTpl;

    //战斗中 pos; 角色
    private Dictionary<int, Battle.BattleInfo.Character> charactersDic;

    /// <summary>
    /// 解析获得剩余内容
    /// </summary>
    private BattleActionParser()
    {
        // Created here so that SetCharacters and Parse always have a dictionary, even before any
        // characters are set.
        charactersDic = new Dictionary<int, Battle.BattleInfo.Character>();

        //common
        criticalStrikes = GetFightLogConfigText(43);
        miss = GetFightLogConfigText(44);

        //$1 的 $2 造成了$3 点伤害；
        skillAttackTpl = GetFightLogConfigText(1);
        // Each template is loaded without values. The Get*Text methods fill it later through
        // FillParams, with the round as the first value.
        enemySkillAttackTpl = GetFightLogConfigText(2);

        //403	5001	被最普通的攻击
        commonAttackTpl = GetFightLogConfigText(3);
        enemyCommonAttackTpl = GetFightLogConfigText(4);

        //优先判断 src/BattleActions/RecoverMP  *+满蓝 @enemy的魔值已全回满
        recoverMPTpl = GetFightLogConfigText(35);
        enemyRecoverMPTpl = GetFightLogConfigText(36);

        //优先判断 src/BattleActions/RecoverHp  *+满血 @enemy的HP已回满
        recoverHPTpl = GetFightLogConfigText(33);
        enemyRecoverHPTpl = GetFightLogConfigText(34);

        // @player 的 @skill1 跳过了战斗；
        skipBattleTpl = GetFightLogConfigText(26);

        enemySkipBattleTpl = GetFightLogConfigText(27);

        //@player 的 @skill1 驱散了@friend 的 @skill2 妖魔；
        avoidBuffTpl = GetFightLogConfigText(28);

        //@player 的 @skill1 驱散了@friend 的 @skill2 正面效果；
        enemyAvoidBuffTpl = GetFightLogConfigText(29);

        //@player 的 @skill 使用了 神召 ；
        useBuffForSelfTpl = GetFightLogConfigText(30);

        //眩晕丢失回合应该播报敌人 @enemy 使用了 @skill，免疫了 @player 的技能
        enemyUseBuffForSelfTpl = GetFightLogConfigText(31);

        //@player 的 @skill1 使用了 神召 ,@skill2
        ussBuffForOtherTpl = GetFightLogConfigText(32);

        //怒气状态；
        rageDamageTpl = GetFightLogConfigText(58);

        //%s 使用了 偷窃 ，获得 %d 银币
        stealTpl = GetFightLogConfigText(37);
    }

    //所有技能表ID
    static BattleActionParser()
    {
        // Runs once before the class is first used, so BUFF_SKILLS is filled before any Parse call
        // reads it.
        List<int> skillList = new List<int>();// 魅惑 VS 神召
        skillList.Add(3);
        skillList.Add(10);
        skillList.Add(15);
        skillList.Add(17);
        skillList.Add(20);
        skillList.Add(30);
        skillList.Add(23);
        skillList.Add(36);
        skillList.Add(10002);
        skillList.Add(10003);
        skillList.Add(10010);
        skillList.Add(10011);
        skillList.Add(10015);
        skillList.Add(10017);
        skillList.Add(10020);
        skillList.Add(10030);
        skillList.Add(10023);
        skillList.Add(10036);
        BUFF_SKILLS = skillList;
    }

    /// <summary>
    /// 乱入器的实例
    /// </summary>
    /// <returns></returns>
    public static BattleActionParser GetInstance()
    {
        BattleActionParser _instance;
        // Lazy creation: the constructor, and with it every config lookup, runs only on the first
        // call.
        if (instance != null)
        {
            _instance = instance;
        }
        else
        {
            _instance = new BattleActionParser();
            instance = _instance;
        }
        return _instance;
    }
    /// <summary>
    /// 用伤害数字换了内容
    /// </summary>
    /// <param name="id"></param>
    /// <param name="values"></param>
    /// <returns></returns>
    public string GetFightLogConfigText(int id, params string[] values)
    {
        // Looks up the config row by id, converts its content with GetStringForNGUI, and then
        // fills it with the given values in order. With no values this returns the converted
        // template as it is, which is how the constructor caches templates.
        string text = dataManager.GetData<FightLogConfigData>(id).content;
        text = GetStringForNGUI(text);
        text = FillParams(text, values);
        return text;
    }
    /// <summary>
    /// 用怪物信息数组给字段赋值用
    /// </summary>
    /// <param name="characters"></param>
    public void SetCharacters(List<Battle.BattleInfo.Character> characters)
    {
        // Clearing first means characters from an earlier fight cannot be matched by pos in later
        // Parse calls.
        this.charactersDic.Clear();
        Battle.BattleInfo.Character character;
        foreach (Battle.BattleInfo.Character item in characters)
        {
            character = item;
            // When two characters share a pos, the later one in the list replaces the earlier one.
            if (this.charactersDic.ContainsKey(character.pos))
            {
                this.charactersDic[character.pos] = character;
                continue;
            }
            this.charactersDic.Add(character.pos, character);
        }
    }
    /// <summary>
    /// //根据不同内容单项输出实行框架 type:回合开始前，
    /// </summary>
    /// <param name="action"></param>
    /// <returns></returns>
    public string Parse(Battle.BattleInfo.Action action)
    {
        // Action types other than 7, 8, 4 and 3, or filtered buff ids, leave this empty string as
        // the result.
        string content = string.Empty;
        switch (action.type)
        {
            case 7:// Buff无效
                // Type 7 is written only for buff ids 1, 2 and 3; any other buffId gives empty
                // text.
                if (action.buffId != 0)
                {
                    if (action.buffId == 1 || action.buffId == 2 || action.buffId == 3)
                    {
                        content = GetVoidBuffText(action);
                    }
                }
                break;
            case 8:
                content = GetRageDamageText(action);
                break;
            case 4:
                // Type 4 is written only for buff ids 1 and 2.
                if (action.buffId != 0)
                {
                    if (action.buffId == 1 || action.buffId == 2)
                    {
                        content = GetBuffSkipText(action);
                    }
                }
                break;
            case 3:
                {
                    int pos = action.active.pos;
                    // The order matters: membership in BUFF_SKILLS is tested first, then skill ids
                    // 2, 25 and 5. Every other id, including 0 and the steal skill 13, falls
                    // through to GetCommonAttackText.
                    if (BattleActionParser.BUFF_SKILLS.IndexOf(action.skillId) != -1)
                    {
                        content = GetSelfBuffSkillText(action);
                    }
                    else
                    {
                        if (action.skillId == 2)
                        {
                            content = GetHealingSkillText(action);
                        }
                        else
                        {
                            if (action.skillId == 25)
                            {
                                content = GetMeditationSkillText(action);
                            }
                            else
                            {
                                if (action.skillId == 5)
                                {
                                    content = GetBuffForAllText(action);
                                }
                                else
                                {
                                    content = GetCommonAttackText(action);
                                }
                            }
                        }
                    }
                    break;
                }
        }

        return content;
    }
    /// <summary>
    /// 生成buff的内容————type:buff无效 技能无法使用战胜方buff:（for  TYPE = 7）
    /// </summary>
    /// <param name="action"></param>
    /// <returns></returns>
    private string GetVoidBuffText(Battle.BattleInfo.Action action)
    {
        string content = string.Empty;
        // The actor must be a known character, because its name is filled into the template.
        if (!this.charactersDic.ContainsKey(action.active.pos))
        {
            return content;
        }
        // A passive target whose pos is not a key in charactersDic, or maps to null, gives empty text.
        if (action.passive.Count == 0 || !ObjectUtility.ContainProperty(action.passive[0], "pos") || !this.charactersDic.ContainsKey(action.passive[0].pos) || this.charactersDic[action.passive[0].pos] == null)
        {
            return content;
        }
        //“avoidType”参数判断狂暴，神器
        if (!ObjectUtility.ContainProperty(action, "avoidType"))
        {
            return content;
        }
        // The buff name comes from buffData by buffId, not from skill data.
        string text = dataManager.GetData<buffData>(action.buffId).name;
        bool isEnemy = IsEnemy(action.active.pos);
        string format = isEnemy ? this.enemyAvoidBuffTpl : this.avoidBuffTpl;
        string text2 = string.Empty;
        //invalidType is buff avoidType
        if (action.avoidType == 2)
        {
            text2 = "狂暴";
        }
        else
        {
            text2 = "神器";
        }

        // The two templates take their values in different orders. For an enemy actor the call is
        // (round, buff name, actor name, label); for a player actor it is (round, label, actor
        // name, buff name).
        if (isEnemy)
        {
            content = FillParams(format, action.round.ToString(), text, this.charactersDic[action.active.pos].name, text2);
            return content;
        }
        content = FillParams(format, action.round.ToString(), text2, this.charactersDic[action.active.pos].name, text);
        return content;
    }

    /// <summary>
    /// 怒气抵挡的字符串
    /// </summary>
    /// <param name="action"></param>
    /// <returns></returns>
    private string GetRageDamageText(Battle.BattleInfo.Action action)
    {
        string content = string.Empty;
        if (!charactersDic.ContainsKey(action.active.pos))
        {
            return content;
        }
        string rageDamageTpl1 = this.rageDamageTpl;
        // Only the round and the actor's name are filled; the action's targets and effects are not
        // used.
        content = FillParams(rageDamageTpl1, action.round.ToString(), this.charactersDic[action.active.pos].name);
        return content;
    }

    /// <summary>
    /// 跳过战斗的Buff:（wudi，xuanyun）
    /// </summary>
    /// <param name="action"></param>
    /// <returns></returns>
    private string GetBuffSkipText(Battle.BattleInfo.Action action)
    {
        string content = string.Empty;
        if (!charactersDic.ContainsKey(action.active.pos))
        {
            return content;
        }
        // As in GetVoidBuffText, the name is read from buffData by buffId.
        string skillName = dataManager.GetData<buffData>(action.buffId).name;
        bool enemy = IsEnemy(action.active.pos);
        string fl = enemy ? this.enemySkipBattleTpl : this.skipBattleTpl;
        content = FillParams(fl, action.round.ToString(), this.charactersDic[action.active.pos].name, skillName);
        return content;
    }
    /// <summary>
    /// 自己神装buff技能（for   BUFF_SKILLS.IndexOf(action.skillId) != -1），!= -1是defend行为
    /// </summary>
    /// <param name="action"></param>
    /// <returns></returns>
    private string GetSelfBuffSkillText(Battle.BattleInfo.Action action)
    {

        string content = string.Empty;
        if (!charactersDic.ContainsKey(action.active.pos))
        {
            return content;
        }
        string text = dataManager.GetData<skillData>(action.skillId).name;
        bool isEnemy = IsEnemy(action.active.pos);
        string format = isEnemy ? this.enemyUseBuffForSelfTpl : this.useBuffForSelfTpl;
        // Filled with round, actor name and skill name; the targets are not listed.
        content = FillParams(format, action.round.ToString(), this.charactersDic[action.active.pos].name, text);
        return content;
    }

    /// <summary>
    ///加血   技能治疗角色(for action.skillId == 2)
    /// </summary>
    /// <param name="action"></param>
    /// <returns></returns>
    private string GetHealingSkillText(Battle.BattleInfo.Action action)
    {
        string content = string.Empty;
        if (!this.charactersDic.ContainsKey(action.active.pos))
        {
            return content;
        }
        bool flag = IsEnemy(action.active.pos);
        string format = flag ? this.enemyRecoverHPTpl : this.recoverHPTpl;
        Battle.BattleInfo.Person person;
        // One line per target, each ending with a newline. The value shown is that target's own
        // effectValue. At the first target whose pos is unknown, the method returns only the lines
        // built so far.
        for (int i = 0; i < action.passive.Count; i++)
        {
            person = action.passive[i];
            int pos = person.pos;
            if (!this.charactersDic.ContainsKey(pos))
            {
                return content;
            }
            string text2 = FillParams(format, action.round.ToString(), this.charactersDic[action.active.pos].name, this.charactersDic[pos].name,person.effect.effectValue.ToString());
            content = content + text2 + "\n";
        }

        return content;
    }

    /// <summary>
    /// 加魔（for   action.skillId == 25  技能回魔--根据学习时间学习
    /// </summary>
    /// <param name="action"></param>
    /// <returns></returns>
    private string GetMeditationSkillText(Battle.BattleInfo.Action action)
    {
        string content = string.Empty;
        if (!this.charactersDic.ContainsKey(action.active.pos))
        {
            return content;
        }
        bool isEnemy = IsEnemy(action.active.pos);
        string format = isEnemy ? this.enemyRecoverMPTpl : this.recoverMPTpl;
        // The value shown is the actor's own effectValue, since recovering MP has no targets to
        // report.
        content = FillParams(format,action.round.ToString(), this.charactersDic[action.active.pos].name,action.active.effect.effectValue.ToString());
        return content;
    }

    /// <summary>
    /// 十里桃花（for   action.skillId == 5  全体debuff）
    /// </summary>
    /// <param name="action"></param>
    /// <returns></returns>
    private string GetBuffForAllText(Battle.BattleInfo.Action action)
    {

        string content = string.Empty;
        if (!this.charactersDic.ContainsKey(action.active.pos))
        {
            return content;
        }
        string text = dataManager.GetData<skillData>(action.skillId).name;
        bool isEnemy = IsEnemy(action.active.pos);
        string format = this.ussBuffForOtherTpl;
        Battle.BattleInfo.Person person;
        // One line per target, each naming the actor, that target and the skill. At the first
        // unknown target, the method returns only the lines built so far.
        for (int i = 0; i < action.passive.Count; i++)
        {
            person = action.passive[i];
            int pos = person.pos;
            if (!this.charactersDic.ContainsKey(pos))
            {
                return content;
            }
            string text2 = FillParams(format, action.round.ToString(), this.charactersDic[action.active.pos].name, this.charactersDic[pos].name, text);
            content = content + text2 + "\n";
        }
        return content;
    }

    /// <summary>
    /// 角色伤害
    /// </summary>
    /// <param name="action"></param>
    /// <returns></returns>
    private string GetCommonAttackText(Battle.BattleInfo.Action action)
    {
        string content = string.Empty;
        string text = string.Empty;
        string format = string.Empty;
        string text2 = string.Empty;
        if (action.skillId != 0)
        {
            text = dataManager.GetData<skillData>(action.skillId).name;
        }
        bool flag = IsEnemy(action.active.pos);
        Battle.BattleInfo.Person person;
        for (int i = 0; i < action.passive.Count; i++)
        {
            person = action.passive[i];
            int pos = person.pos;
            // Unlike the healing and buff-for-all loops, a target with an unknown pos, or an
            // unknown actor, is skipped and the loop goes on with the next target.
            if (charactersDic.ContainsKey(action.active.pos) && charactersDic.ContainsKey(pos))
            {
                if (action.skillId != 0)
                {
                    format = flag ? enemySkillAttackTpl : skillAttackTpl;
                    skillData skillData = dataManager.GetData<skillData>(action.skillId);
                    // When no skillData row exists, no damage line is written, but the steal line
                    // below can still be added.
                    if (skillData != null)
                    {
                        string text5 = "0";
                        if (person.effect != null)
                        {
                            text5 = person.effect.effectValue.ToString();
                        }
                        text2 = FillParams(format, action.round.ToString(), this.charactersDic[action.active.pos].name, skillData.name, this.charactersDic[pos].name, text5);
                        content = content + text2 + "\n";
                    }
                    // 偷金技能
                    if (action.skillId == 13)
                    {
                        // This line is added once per valid target. It uses the actor's
                        // effectValue, not the target's.
                        text2 = FillParams(this.stealTpl, action.round.ToString(), this.charactersDic[action.active.pos].name, action.active.effect.effectValue.ToString());
                        content = content + text2 + "\n";
                    }
                    // Skips the normal attack formatting below, so a skill action never gets the
                    // critical or miss text.
                    continue;
                }
                format = flag ? this.enemyCommonAttackTpl : this.commonAttackTpl;
                // A missing target effect is shown as damage "0", as in the skill
                // branch. Effect type 1 adds the critical text and type 2 adds the miss text.
                string text6 = "0";
                if (person.effect != null)
                {
                    text6 = person.effect.effectValue.ToString();
                }
                // For example, round 3, actor "A", target "B" and effectValue 120 give
                // FillParams(template, "3", "A", "B", "120"). An effectType of 1 then appends
                // criticalStrikes to that line.
                text2 = FillParams(format, action.round.ToString(), this.charactersDic[action.active.pos].name, this.charactersDic[pos].name, text6);
                if (person.effect != null && person.effect.effectType == 1)
                {
                    text2 += criticalStrikes;
                }
                if (person.effect != null && person.effect.effectType == 2)
                {
                    text2 += miss;
                }
                content = content + text2 + "\n";
            }
        }
        return content;
    }

    /// <summary>
    /// Side is decided only by the parity of pos. A pos that MathUtility.IsOdd reports as odd is
    /// the player's side, and any other pos is the enemy side.
    /// </summary>
    private bool IsEnemy(int pos)
    {
        //pos为偶数是敌方，为奇数是己方
        return !MathUtility.IsOdd(pos);
    }
}
