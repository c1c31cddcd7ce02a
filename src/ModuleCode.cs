using UnityEngine;

/// <summary>
/// Module numbers sent to the server; values must match the server, and gaps such as 2, 7 and 20
/// are left unused.
/// </summary>
public class ModuleCode
{
    /// <summary>
    /// 启动服务器请求
    /// </summary>
    public const string Startup = "Startup";

    /// <summary>
    /// 登陆
    /// </summary>
    public const int Login = 1;

    /// <summary>
    /// 道具
    /// </summary>
    public const int Item = 3;

    /// <summary>
    /// 技能
    /// </summary>
    public const int Skill = 4;

    /// <summary>
    /// 装备
    /// </summary>
    public const int Equip = 5;

    /// <summary>
    /// 角色
    /// </summary>
    public const int Role = 6;

    /// <summary>
    /// 竞技场
    /// </summary>
    public const int Arena = 8;

    /// <summary>
    /// 军团
    /// </summary>
    public const int Alliance = 9;

    /// <summary>
    /// 商城
    /// </summary>
    public const int Shop = 10;

    /// <summary>
    /// 战斗
    /// </summary>
    public const int Battle = 11;

    /// <summary>
    /// 任务
    /// </summary>
    public const int Mission = 12;

    /// <summary>
    /// 邮件
    /// </summary>
    public const int Mail = 13;


    public const int Mag = 14;


    /// <summary>
    /// 组队
    /// </summary>
    public const int TeamBattle = 15;

    /// <summary>
    /// 奖励
    /// </summary>
    public const int Reward = 16;

    /// <summary>
    /// 好友
    /// </summary>
    public const int Friend = 17;

    /// <summary>
    /// 职业转职
    /// </summary>
    public const int ProfRand = 18;

    /// <summary>
    /// 荣誉商城
    /// </summary>
    public const int HonorShop = 19;
    /// <summary>
    /// 阵地战
    /// </summary>
    public const int CampWar = 21;
    /// <summary>
    /// 活动
    /// </summary>
    public const int Activity = 80;
}
