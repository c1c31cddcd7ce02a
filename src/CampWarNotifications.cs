/// <summary>
/// 阵营战通知
/// </summary>
public sealed class CampWarNotifications
{
    /// <summary>
    /// 显示阵营战房间
    /// </summary>
    public const string SHOW_CAMP_WAR_ROOM = "SHOW_CAMP_WAR_ROOM";
    /// <summary>
    /// 关闭阵营战房间
    /// </summary>
    public const string CLOSE_CAMP_WAR_ROOM = "CLOSE_CAMP_WAR_ROOM";

    /// <summary>
    /// 上次阵营战排名信息同步
    /// </summary>
    public const string LAST_CAMP_WAR_RANKING_INFO_SYNC = "LAST_CAMP_WAR_RANKING_INFO_SYNC";

    /// <summary>
    /// 阵营战状态同步
    /// </summary>
    public const string CAMP_WAR_STATE_SYNC = "CampWarStateSync";

    /// <summary>
    /// 阵营战定时器
    /// </summary>
    public const string CAMP_WAR_TIMER = "CampWarTimer";

    /// <summary>
    /// 更新阵营战信息
    /// </summary>
    public const string UPDATE_CAMP_WAR_INFO = "UPDATE_CAMP_WAR_INFO";

    /// <summary>
    /// 显示个人数据
    /// </summary>
    public const string SHOW_MY_STAT = "SHOW_MY_STAT";

    /// <summary>
    /// 关闭个人数据
    /// </summary>
    public const string HIDE_MY_STAT = "HIDE_MY_STAT";
}
