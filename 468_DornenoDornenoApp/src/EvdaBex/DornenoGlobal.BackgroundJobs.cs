// Helpers of the scheduled management reports (460), which no file declares. A report's schedule is its memo as the
// scheduler page (011, GetXmlRecurrenceInfo) writes it: <ManagementReport RecurType=".." DayInterval=".." .../>.
using System;
using System.Xml;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>The value of the attribute of that name on the XML's root element; empty when the XML or the attribute is missing.</summary>
		public static string GetValueFromXmlString(string sName, string sXml)
		{
			if (string.IsNullOrEmpty(sName) || string.IsNullOrEmpty(sXml))
				return string.Empty;
			try
			{
				var xd = new XmlDocument();
				xd.LoadXml(sXml);
				XmlAttribute xa = xd.DocumentElement.Attributes[sName];
				return xa == null ? string.Empty : xa.Value;
			}
			catch (XmlException)
			{
				return string.Empty;
			}
		}

		/// <summary>The iWeekNumber-th day iDayOfWeek (0 Sunday … 6 Saturday) of the month of dtDate, counted from the
		/// first of the month (bFromMonthStart) or from dtDate; a week number past the month's last such day gives the
		/// last one.</summary>
		public static DateTime FirstDay(int iWeekNumber, int iDayOfWeek, DateTime dtDate, bool bFromMonthStart)
		{
			DateTime dt = bFromMonthStart ? new DateTime(dtDate.Year, dtDate.Month, 1, dtDate.Hour, dtDate.Minute, dtDate.Second) : dtDate;
			dt = dt.AddDays(((iDayOfWeek % 7) - (int)dt.DayOfWeek + 7) % 7);
			for (int i = 1; i < iWeekNumber && dt.AddDays(7).Month == dtDate.Month; i++)
				dt = dt.AddDays(7);
			return dt;
		}
	}
}
