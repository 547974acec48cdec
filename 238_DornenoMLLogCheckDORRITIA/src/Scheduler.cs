using System;
using System.Diagnostics;
using Newtonsoft.Json;
using Dorneno.ML.Config;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.ML.LogCheck.DORRITIA
{
	/// <summary>
	/// Decides whether each background job may start, using progress records kept in shared global
	/// settings.
	/// </summary>
	public class Scheduler : IDisposable
	{
		public enum ScheduledTask
		{
			ShortTermDataCollector,
			LongTermDataCollector,
			EmailBuilder
		}

		private Dorneno.DornenoApp.App _app;
		private const int MAXIDLEMINUTES = 15;
		private const string MLTASKGLOBALVARPREFIX = "ALM.TASK.";
		/// <summary>
		/// Report this as the percent when a job finishes; IsInProgress treats any negative value
		/// as done.
		/// </summary>
		public const int Complete = -1;

		public Scheduler(Dorneno.DornenoApp.App app)
		{
			_app = app;
		}

		public void Dispose()
		{
			_app = null;
		}

		public bool ShouldRun(ScheduledTask task, out DateTime dtLastRun)
		{
			dtLastRun = DateTime.MinValue;

			try
			{
				// A busy task is never started twice. dtLastRun is the time of the last progress
				// write, not of completion.
				if (!IsInProgress(task, out dtLastRun))
				{
					switch (task)
					{
						// ShortTermDataCollector permitted to run throughout the day if
						// the user asked for 1 hour periods. 
						// if the user asked for 1 day periods, just run it once a day inside
						// the configured data collector time period.
						case ScheduledTask.ShortTermDataCollector:
							switch (_app.Config.ALMCheckPeriod)
							{
								case AuditLogMonitorCheckPeriod.Never:
									return false;		// never run - it was turned off.

								case AuditLogMonitorCheckPeriod.Hourly:
									// For a task that never ran, dtLastRun is DateTime.MinValue,
									// so the elapsed time is huge and it runs.
									return DateTime.Now.Subtract(dtLastRun).TotalHours >= 1;	// only run it once every hour

								case AuditLogMonitorCheckPeriod.Daily:
									return DateTime.Now.Subtract(dtLastRun).TotalDays >= 1 && InsideScheduledTimePeriod(_app);	// only run it once a day inside the configured time period
							}
							// Any other period value falls through to false.
							break;

						case ScheduledTask.LongTermDataCollector:
							return Scheduler.InsideScheduledTimePeriod(_app);

						case ScheduledTask.EmailBuilder:
							return _app.Config.ALMEmailSchedule.ScheduledTimeReached;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return false;
		}

		public void IndicateProgress(ScheduledTask task, int iProgressPercent, string sProgressMessage=null)
		{
			try
			{
				// Stored as "timestamp|percent|message", the layout GetProgressData splits on '|'.
				_app.Config.SetGlobalVar(GlobalVarName(task), string.Format("{0}|{1}|{2}", DornenoGlobal.TimestampString(), iProgressPercent, sProgressMessage ?? string.Empty));
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		private static string GlobalVarName(ScheduledTask task)
		{
			return MLTASKGLOBALVARPREFIX + task.ToString().ToUpper();
		}

		public static void IndicateProgress(Dorneno.DornenoApp.App app, ScheduledTask task, int iProgressPercent, string sProgressMessage = null)
		{
			try
			{
				using (Scheduler _scheduler = new Scheduler(app))
					_scheduler.IndicateProgress(task, iProgressPercent, sProgressMessage);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		public bool IsInProgress(ScheduledTask task, out DateTime dtLastRun)
		{
			int iProgressPercent;
			string sProgressMessage;
			if (GetProgressData(task, out dtLastRun, out iProgressPercent, out sProgressMessage))	// has the task ever run before?
			{
				// is it still busy running?
				if (iProgressPercent >= 0)	// -1 means it's finished.
				{
					// A task that still reports progress but has been silent for more than
					// MAXIDLEMINUTES is treated as stalled, so ShouldRun may start it again.
					if (DateTime.Now.Subtract(dtLastRun).TotalMinutes <= MAXIDLEMINUTES)	// still busy running and hasn't timed out
						return true;
				}
			}

			return false;
		}

		public int GetProgress(ScheduledTask task, out string sProgressMessage)
		{
			DateTime dtLastProgress;
			int iProgressPercent;
			if (GetProgressData(task, out dtLastProgress, out iProgressPercent, out sProgressMessage))	// has the task ever run before?
				return iProgressPercent;

			return -1;	// not running
		}

		public static bool InsideScheduledTimePeriod(Dorneno.DornenoApp.App app)
		{
			try
			{
				string
					sStartTime = app.Config.ALMDataCollectorStartTime,
					sEndTime = app.Config.ALMDataCollectorEndTime;

				DateTime
					StartTime,
					EndTime;

				// If either time is missing or unparsable, the job never runs inside a window.
				if (!String.IsNullOrEmpty(sStartTime) && !String.IsNullOrEmpty(sEndTime) && DateTime.TryParse(sStartTime, out StartTime) && DateTime.TryParse(sEndTime, out EndTime))
				{
					// Window crossing midnight: with start 22:00 and end 02:00, the end moves to
					// 02:00 tomorrow.
					if (EndTime < StartTime)
						EndTime = EndTime.AddDays(1);

					DateTime Now = DateTime.Now;
					if (Now >= StartTime && Now < EndTime)
						return true;

					// Parsed times fall on today, so at 01:00 a 22:00–02:00 window is missed;
					// shifted to 01:00 tomorrow it lands inside.
					Now = Now.AddDays(1);
					return Now >= StartTime && Now < EndTime;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return false;
		}

		private bool GetProgressData(ScheduledTask task, out DateTime dtLastProgress, out int iProgressPercent, out string sProgressMessage)
		{
			try
			{
				string sProgress = _app.Config.GetGlobalVar(GlobalVarName(task), true);	// expected format : "12 Nov 2014 15:30:04|50|I'm doing it!"

				if (!String.IsNullOrEmpty(sProgress))
				{
					// split on the | char
					string[] args = sProgress.Split(new char[] { '|' }, 3);

					// Fewer than three fields is handled like a task that never ran.
					if (args.Length >= 3)
					{
						dtLastProgress = DornenoGlobal.TimestampToDate(args[0]);

						// An unreadable percent becomes -1, which reads as finished, so the task
						// is not seen as busy.
						if (!Int32.TryParse(args[1], out iProgressPercent))
							iProgressPercent = -1;	// error

						sProgressMessage = args[2];

						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			dtLastProgress = DateTime.MinValue;
			iProgressPercent = -1;
			sProgressMessage = string.Empty;

			return false;
		}
	}
}
