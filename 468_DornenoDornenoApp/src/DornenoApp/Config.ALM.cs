// The audit log monitor's (ALM) settings that the log check (238, 413) reads: each is the key of its name in
// capitals in the application's settings (see Config.S); its mail schedule keeps the last mailing in a global var.
using System;
using Dorneno.EvdaBex;
using Dorneno.ML.Config;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>How often the short-term check runs (ALMCHECKPERIOD: Never, Hourly or Daily); Never when unset.</summary>
		public AuditLogMonitorCheckPeriod ALMCheckPeriod
		{
			get
			{
				AuditLogMonitorCheckPeriod period;
				return Enum.TryParse(S("ALMCHECKPERIOD"), true, out period) ? period : AuditLogMonitorCheckPeriod.Never;
			}
		}
		/// <summary>The daily window ("HH:mm") in which the collectors may run.</summary>
		public string ALMDataCollectorStartTime { get { return S("ALMDATACOLLECTORSTARTTIME"); } }
		public string ALMDataCollectorEndTime { get { return S("ALMDATACOLLECTORENDTIME"); } }
		public string ALMEmailRecipients { get { return S("ALMEMAILRECIPIENTS"); } }
		/// <summary>The audit types left out (|-list without the "AUDIT_" prefix).</summary>
		public string ALMExcludeAuditTypes { get { return S("ALMEXCLUDEAUDITTYPES"); } }
		/// <summary>The warning categories checked (|-list of WarningCategory names).</summary>
		public string ALMIncludedWarningCategories { get { return S("ALMWARNINGCATEGORIES"); } }
		public AuditLogMonitorThreshold ALMThreshold { get { return new AuditLogMonitorThreshold(this); } }
		public AuditLogMonitorEmailSchedule ALMEmailSchedule { get { return new AuditLogMonitorEmailSchedule(this); } }
	}
}

namespace Dorneno.ML.Config
{
	public enum AuditLogMonitorCheckPeriod
	{
		Never,
		Hourly,
		Daily
	}

	public enum WarningCategory
	{
		ActionsPerUser,
		FailedLogonsPerUser,
		ProfileKeyAdmin,
		SearchTerms
	}

	/// <summary>The log check's limits, from the ALMTHRESHOLD* settings.</summary>
	public class AuditLogMonitorThreshold
	{
		private readonly Dorneno.DornenoApp.Config m_Config;

		public AuditLogMonitorThreshold(Dorneno.DornenoApp.Config config)
		{
			m_Config = config;
		}

		/// <summary>The percentile (0-99) of a user's counts above which a count is a warning.</summary>
		public int ExceptionThresholdPercentage { get { return m_Config.S("ALMTHRESHOLDPERCENTAGE").ConvertNullToInt32(); } }
		/// <summary>The fewest actions of one type in a period that can be a warning.</summary>
		public int MinEvents { get { return m_Config.S("ALMTHRESHOLDMINEVENTS").ConvertNullToInt32(); } }
		/// <summary>The failed log-ons of one user in a period that make a warning.</summary>
		public int FailedLogons { get { return m_Config.S("ALMTHRESHOLDFAILEDLOGONS").ConvertNullToInt32(); } }
		/// <summary>How often a search term must be searched in a period to be reported.</summary>
		public int SearchTermFrequency { get { return m_Config.S("ALMTHRESHOLDSEARCHTERMFREQUENCY").ConvertNullToInt32(); } }
	}

	/// <summary>When the warnings are mailed: once a day from the ALMEMAILTIME setting ("HH:mm") on.</summary>
	public class AuditLogMonitorEmailSchedule
	{
		private const string LASTMAILINGGLOBALVAR = "ALM.LASTSCHEDULEDMAILING";
		private readonly Dorneno.DornenoApp.Config m_Config;

		public AuditLogMonitorEmailSchedule(Dorneno.DornenoApp.Config config)
		{
			m_Config = config;
		}

		/// <summary>True once today's mailing time has passed and no mailing was completed since.</summary>
		public bool ScheduledTimeReached
		{
			get
			{
				DateTime dtTime;
				if (!DateTime.TryParse(m_Config.S("ALMEMAILTIME"), out dtTime))
					return false;
				DateTime dtScheduled = DateTime.Today.Add(dtTime.TimeOfDay);
				return DateTime.Now >= dtScheduled && DornenoGlobal.TimestampToDate(m_Config.GetGlobalVar(LASTMAILINGGLOBALVAR, true)) < dtScheduled;
			}
		}

		public void CompleteScheduledMailing()
		{
			m_Config.SetGlobalVar(LASTMAILINGGLOBALVAR, DornenoGlobal.TimestampString());
		}
	}
}
