// The time zone and epoch helpers of DornenoDate that the TorraDex site (319's DDC service, CommonShared) calls and no file declared.
using System;

namespace Dorneno.EvdaBex
{
	public partial class DornenoDate
	{
		/// <summary>How far the time (a clock's local time, read now) is from UTC, in minutes rounded to the quarter hour.</summary>
		public static int GetTimeZoneOffSet(DateTime dt)
		{
			return (int)(Math.Round((dt - DateTime.UtcNow).TotalMinutes / 15.0) * 15);
		}

		/// <summary>How far this date (a clock's local time, read now) is from UTC, in minutes.</summary>
		public int GetTimeZoneOffSet()
		{
			return GetTimeZoneOffSet(Value);
		}

		/// <summary>The seconds from 1970-01-01 00:00 to the time.</summary>
		public static long GetEpochSeconds(DateTime dt)
		{
			return (long)(dt - new DateTime(1970, 1, 1)).TotalSeconds;
		}
	}
}
