/*
 * Converts "MM:SS" session strings into minutes or ticks, turns ticks or minute totals into
 * labelled display text, and parses UTC timestamps into local time. The parsers return 0 for null,
 * empty, "00:00" or input without exactly one colon. Every formatter returns "00:00:00" for zero
 * or negative durations.
 */
using System;
using System.Globalization;

namespace Dorneno.Kcs.Core.Global;

public class DateTimeFunctions
{
	public static double GetSessionMinutes(string sessionTime)
	{
		double totalMinutes = 0.0;
		// The first part counts minutes and the second seconds, so "12:30" gives 12 min + 30 s =
		// 12.5 minutes. Non-numeric parts make Convert.ToInt32 throw.
		if (!string.IsNullOrEmpty(sessionTime) && sessionTime != "00:00")
		{
			string[] array = sessionTime.Split(':');
			if (array.Length == 2)
			{
				totalMinutes = TimeSpan.FromMinutes(Convert.ToInt32(array[0])).Add(TimeSpan.FromSeconds(Convert.ToInt32(array[1]))).TotalMinutes;
			}
		}
		return totalMinutes;
	}

	public static long GetSessionTicks(string sessionTime)
	{
		long ticks = 0L;
		if (!string.IsNullOrEmpty(sessionTime) && sessionTime != "00:00")
		{
			string[] array = sessionTime.Split(':');
			if (array.Length == 2)
			{
				// Same parsing as GetSessionMinutes, returned as ticks: "01:30" gives 90 seconds,
				// or 900,000,000 ticks.
				ticks = TimeSpan.FromMinutes(Convert.ToInt32(array[0])).Add(TimeSpan.FromSeconds(Convert.ToInt32(array[1]))).Ticks;
			}
		}
		return ticks;
	}

	public static string GetHHMMSSFromTicks(long ticks)
	{
		string result = "00:00:00";
		if (ticks <= 0)
		{
			return result;
		}
		TimeSpan timeSpan = new TimeSpan(ticks);
		// Days are folded into the hour count, so 1 day 2 h 5 min 3 s prints as "26u:05m:03s".
		result = (timeSpan.Days * 24 + timeSpan.Hours) + "u:" + timeSpan.Minutes.ToString("D2") + "m:" + timeSpan.Seconds.ToString("D2") + "s";
		return result;
	}

	public static string GetDDHHMMFromTicks(long ticks)
	{
		string result = "00:00:00";
		if (ticks <= 0)
		{
			return result;
		}
		TimeSpan timeSpan = new TimeSpan(ticks);
		// Days and minutes are padded to two digits and hours are not: 1 day 2 h 5 min gives
		// "01d:2u:05m".
		result = timeSpan.Days.ToString("D2") + "d:" + timeSpan.Hours + "u:" + timeSpan.Minutes.ToString("D2") + "m";
		return result;
	}

	public static string GetHHMMSSFromMinutes(double totalMinutes)
	{
		string result = "00:00:00";
		// Going through ticks makes fractional minutes count: 90.5 gives "1u:30m:30s".
		long ticks = TimeSpan.FromMinutes(totalMinutes).Ticks;
		if (ticks <= 0)
		{
			return result;
		}
		TimeSpan timeSpan = new TimeSpan(ticks);
		result = (timeSpan.Days * 24 + timeSpan.Hours) + "u:" + timeSpan.Minutes.ToString("D2") + "m:" + timeSpan.Seconds.ToString("D2") + "s";
		return result;
	}

	public static string GetDDHHMMFromMinutes(double totalMinutes)
	{
		string result = "00:00:00";
		long ticks = TimeSpan.FromMinutes(totalMinutes).Ticks;
		if (ticks <= 0)
		{
			return result;
		}
		TimeSpan timeSpan = new TimeSpan(ticks);
		// Unlike GetDDHHMMFromTicks, hours are padded here as well, giving "01d:02u:05m".
		result = timeSpan.Days.ToString("D2") + "d:" + timeSpan.Hours.ToString("D2") + "u:" + timeSpan.Minutes.ToString("D2") + "m";
		return result;
	}

	public static DateTime GetLocalTime(string utcTime)
	{
		if (string.IsNullOrEmpty(utcTime))
		{
			return DateTime.MinValue;
		}
		TimeZoneInfo destinationTimeZone = TimeZoneInfo.FindSystemTimeZoneById(TimeZoneInfo.Local.Id);
		// A string without an offset is read as UTC, then moved into the machine's local time
		// zone. Null or empty input gives DateTime.MinValue.
		return TimeZoneInfo.ConvertTimeFromUtc(DateTime.Parse(utcTime, null, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal), destinationTimeZone);
	}
}
