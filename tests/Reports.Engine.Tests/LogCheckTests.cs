using System;
using System.Collections.Generic;
using Dorneno.ML.Config;
using Dorneno.ML.LogCheck.Common;
using Dorneno.ML.LogCheck.DORRITIA;
using Xunit;

namespace Reports.Engine.Tests
{
	/// <summary>The audit log monitor's short-term check (238) as its background job runs it, behind the licence check.</summary>
	public class LogCheckTests
	{
		[Fact]
		public void FailedLogonsAtTheThresholdAreFlaggedAndSavedForTheMail()
		{
			using (var db = new EngineDatabase("logcheck", "ALMCHECKPERIOD=Hourly", "ALMWARNINGCATEGORIES=FailedLogonsPerUser", "ALMTHRESHOLDFAILEDLOGONS=3"))
			{
				var app = db.App;
				for (int i = 0; i < 4; i++)
					Audit(db, i < 3 ? "jdoe" : "asmith", "AUDIT_LOGON", "Incorrect user name or password");
				Audit(db, "asmith", "AUDIT_LOGON", "Logged on");

				using (var cfg = new Config(app))
					Assert.True(cfg.CreateAggregateTable());
				using (var collector = new ShortTermDataCollectorDORRITIA(app))
					collector.GenerateReports();

				AuditLogMonitorCheckPeriod period;
				var reports = ShortTermDataCollectorDORRITIA.GetSavedReports(app, out period);
				Assert.Equal(AuditLogMonitorCheckPeriod.Hourly, period);
				var warnings = Assert.IsType<List<AuditDayCount>>(reports[WarningCategory.FailedLogonsPerUser]);
				var warning = Assert.Single(warnings);
				Assert.Equal("jdoe", warning.UserKey, ignoreCase: true);
				Assert.Equal(3, warning.CountDay);

				// The mail step reads the saved warnings once and removes them.
				using (var builder = new EmailBuilderDORRITIA(app))
					Assert.NotNull(builder.CombineAllWarnings());
				Assert.Null(ShortTermDataCollectorDORRITIA.GetSavedReports(app, out period));
			}
		}

		[Fact]
		public void ARightsChangeAtThePreviousRunsTimeIsFlagged()
		{
			using (var db = new EngineDatabase("logcheckrights", "ALMCHECKPERIOD=Hourly", "ALMWARNINGCATEGORIES=ProfileKeyAdmin"))
			{
				var app = db.App;
				// The previous run was two hours ago, so this run's window starts at its time.
				DateTime dtLastRun = DateTime.Now.AddHours(-2);
				dtLastRun = dtLastRun.AddTicks(-(dtLastRun.Ticks % TimeSpan.TicksPerSecond));
				app.Config.SetGlobalVar("ALM.SHORTTERMDATACOLLECTIONTIMESTAMP", Dorneno.EvdaBex.DornenoGlobal.TimestampString(dtLastRun));
				Audit(db, "jdoe", "AUDIT_ADMIN", "<Right>Edit</Right>", dtLastRun);

				using (var cfg = new Config(app))
					Assert.True(cfg.CreateAggregateTable());
				using (var collector = new ShortTermDataCollectorDORRITIA(app))
					collector.GenerateReports();

				AuditLogMonitorCheckPeriod period;
				var reports = ShortTermDataCollectorDORRITIA.GetSavedReports(app, out period);
				var warnings = Assert.IsType<List<AuditDayCount>>(reports[WarningCategory.ProfileKeyAdmin]);
				Assert.Equal("jdoe", Assert.Single(warnings).UserKey, ignoreCase: true);
			}
		}

		/// <summary>The long-term check's medians (238 and 413): each period's median counts only its own hours.</summary>
		[Fact]
		public void DaytimeAndNighttimeMediansCountOnlyTheirOwnHours()
		{
			using (var db = new EngineDatabase("logchecklong"))
			{
				DateTime dtDay = DateTime.Today.AddDays(-3);
				// Two day hours with 2 and 4 logons, one night hour with 3.
				foreach (var (nHour, nCount) in new[] { (9, 2), (10, 4), (23, 3) })
					for (int i = 0; i < nCount; i++)
						Audit(db, "jdoe", "AUDIT_LOGON", "Logged on", dtDay.AddHours(nHour).AddMinutes(i));

				using (var collector = new LongTermDataCollectorDORRITIA(db.App))
				{
					var record = Assert.Single(new DistributionComputer(50).ComputeThresholds(collector.AggregateAuditRecords()));
					Assert.Equal(4, record.AvgDaytime);
					Assert.Equal(3, record.AvgNighttime);
				}
			}
		}

		private static void Audit(EngineDatabase db, string sUser, string sType, string sMemo, DateTime? dtDate = null)
		{
			db.Sql("INSERT INTO DORNENO_AUDIT (AUDIT_KEY, AUDIT_DATE, USER_KEY, AUDIT_TYPE, AUDIT_DETAILS_MEMO) VALUES (@p0, @p1, @p2, @p3, @p4)",
				Guid.NewGuid().ToString("N").ToUpperInvariant(), dtDate ?? DateTime.Now.AddMinutes(-10), sUser, sType, sMemo);
		}
	}
}
