using System.Collections;

/// <summary>
/// 阵营战常量
/// </summary>
public sealed class CampWarConstants
{
    /// <summary>
    /// 个人统计数字
    /// </summary>
    public static Hashtable personalStats = new Hashtable()
	{
		{"basicRep",10},
		{"basicCoin",30},
		{"reportMax",30},
		{"GapSecond",3000},
	};
}
