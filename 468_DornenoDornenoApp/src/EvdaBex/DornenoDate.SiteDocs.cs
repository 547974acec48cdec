// Date helpers of the TorraDex site (012's frameset links and workflow notes) that no file declared.
using System;
using System.Globalization;

namespace Dorneno.EvdaBex
{
	public partial class DornenoDate
	{
		/// <summary>The seconds from 1970-01-01 00:00 to now.</summary>
		public static long EpochSeconds
		{
			get { return GetEpochSeconds(DateTime.Now); }
		}

		/// <summary>The month's abbreviated name in the language (a culture name, or its two-letter code such as "NL");
		/// the invariant culture's when the language is not known.</summary>
		public static string MonthAbr(DateTime dt, string sLanguage)
		{
			CultureInfo ci = CultureInfo.InvariantCulture;
			try
			{
				if (!string.IsNullOrEmpty(sLanguage))
					ci = CultureInfo.GetCultureInfo(sLanguage.Trim());
			}
			catch (CultureNotFoundException)
			{
			}
			return ci.DateTimeFormat.GetAbbreviatedMonthName(dt.Month);
		}
	}
}
