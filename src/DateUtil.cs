using System;

/// <summary>
/// The clock and the countdown texts. Both formats give "00:00:00" for 0, which some screens
/// test for.
/// </summary>
public class DateUtil
{
	private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	/// <summary>
	/// Milliseconds since 1970 (UTC).
	/// </summary>
	public static long NowMllSec
	{
		get { return (long)(DateTime.UtcNow - epoch).TotalMilliseconds; }
	}

	/// <summary>
	/// Seconds since 1970 (UTC).
	/// </summary>
	public static int NowSec
	{
		get { return (int)(NowMllSec / 1000); }
	}

	/// <summary>
	/// "days:hours:minutes", e.g. 90061 seconds gives "01:01:01".
	/// </summary>
	public static string FormatDayHourAndMin(int seconds)
	{
		return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 86400, seconds % 86400 / 3600, seconds % 3600 / 60);
	}

	/// <summary>
	/// "hours:minutes:seconds", e.g. 3661 seconds gives "01:01:01".
	/// </summary>
	public static string FormatHourAndMinAndSec(int seconds)
	{
		return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
	}
}
