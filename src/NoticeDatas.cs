using System;

/// <summary>
/// The application's clock and day counting. HaveNewNotice is set when the notice server, which
/// is not in this code, has news.
/// </summary>
public class NoticeDatas
{
	private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public static bool HaveNewNotice = false;

	public static DateTime ApplicationNowTime
	{
		get { return DateTime.Now; }
	}

	/// <summary>
	/// Milliseconds since 1970 UTC.
	/// </summary>
	public static long GetApplicationMilliSecond(DateTime time)
	{
		return (long)(time.ToUniversalTime() - epoch).TotalMilliseconds;
	}

	/// <summary>
	/// Milliseconds since 1970 back to local time.
	/// </summary>
	public static DateTime GetApplicationDate(long milliSecond)
	{
		return epoch.AddMilliseconds(milliSecond).ToLocalTime();
	}

	/// <summary>
	/// Local days since 1970.
	/// </summary>
	public static int DayCount(DateTime time)
	{
		return (time.Date - new DateTime(1970, 1, 1)).Days;
	}

	public static int DayCount(long milliSecond)
	{
		return DayCount(GetApplicationDate(milliSecond));
	}
}
