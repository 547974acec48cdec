using System;
using System.Data;
using System.Linq;
using Dorneno.ManagementReports;
using Xunit;

namespace Reports.Engine.Tests
{
	/// <summary>A management report (207) computes its figures from the cases (folders) of a case type book in the period.</summary>
	public class ManagementReportTests
	{
		[Fact]
		public void TheCaseTypeReportCountsTheCasesOfItsBookInThePeriodByStatus()
		{
			using (var db = new EngineDatabase("mgmtreport"))
			{
				db.Sql("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1) VALUES ('BOOK1', 'CONTAINER', 'ROOT', 'Permits')");
				Case(db, "C1", "BOOK1", "2026-11-03", "0", "Intake", null, null);
				Case(db, "C2", "BOOK1", "2026-11-10", "0", "Intake", null, null);
				Case(db, "C3", "BOOK1", "2026-11-12", "0", "Review", null, null);
				Case(db, "C4", "BOOK1", "2026-11-05", "1", "Closed", "Granted", null);
				Case(db, "C5", "BOOK1", "2026-10-01", "0", "Intake", null, null);       // before the period
				Case(db, "C6", "BOOK2", "2026-11-05", "0", "Intake", null, null);       // another case type
				Case(db, "C7", "BOOK1", "2026-11-06", "0", "Intake", null, "20261107"); // deleted

				var report = new CaseTypeReport(db.App) { StartDate = new DateTime(2026, 11, 1), EndDate = new DateTime(2026, 11, 30) };
				report.Generate("Permits", "BOOK1", "casetype");

				Assert.Equal(new[] { "Intake=2", "Review=1" }, PieFigures(report, "OpenCasesPie"));
				Assert.Equal(new[] { "Granted=1" }, PieFigures(report, "ClosedCasesPie"));
			}
		}

		/// <summary>The all-cases report (its layout and texts shipped) is generated for the case type books under the ZTC root
		/// and counts their cases in the period: two started, one of them processed.</summary>
		[Fact]
		public void TheAllCasesReportIsGeneratedForTheCasesOfTheCaseTypeBooks()
		{
			using (var db = new EngineDatabase("mgmtoverall", "ZTCROOTBOOKKEY=ZTCROOT"))
			{
				db.Sql("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1) VALUES ('ZTCROOT', 'CONTAINER', 'ROOT', 'Case types'), ('BOOK1', 'CONTAINER', 'ZTCROOT', 'Permits')");
				Case(db, "C1", "BOOK1", "2026-11-03", "0", "Intake", null, null);
				Case(db, "C2", "BOOK1", "2026-11-05", "1", "Closed", "Granted", null);

				var report = new OverallReport(db.App) { StartDate = new DateTime(2026, 11, 1), EndDate = new DateTime(2026, 11, 30), OutputFormat = ReportBase.ManagementReportOutputFormat.Pdf };
				string sFile = report.Generate("", "", "overall");
				Assert.True(System.IO.File.Exists(sFile), sFile);
				var table = Assert.IsType<DataTable>(report.TelerikReport.Items.Find("graphTotalNumberOfCases", true).Single().DataSource);
				Assert.Equal(new[] { "Processed=1", "Started=2" }, table.Rows.Cast<DataRow>().Select(r => r["Status"] + "=" + r["TotalCases"]).OrderBy(x => x).ToArray());
			}
		}

		/// <summary>The department report (its layout and texts shipped) is generated for a department's cases of the case type
		/// books: two started, one processed; another department's case is not counted.</summary>
		[Fact]
		public void TheDepartmentReportIsGeneratedForTheDepartmentsCases()
		{
			using (var db = new EngineDatabase("mgmtdepartment", "ZTCROOTBOOKKEY=ZTCROOT"))
			{
				db.Sql("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1) VALUES ('ZTCROOT', 'CONTAINER', 'ROOT', 'Case types'), ('BOOK1', 'CONTAINER', 'ZTCROOT', 'Permits')");
				Case(db, "C1", "BOOK1", "2026-11-03", "0", "Intake", null, null);
				Case(db, "C2", "BOOK1", "2026-11-05", "1", "Closed", "Granted", null);
				Case(db, "C3", "BOOK1", "2026-11-06", "0", "Intake", null, null);
				db.Sql("UPDATE ITEM SET DEPARTMENT = CASE ITEM_KEY WHEN 'C3' THEN 'Taxes' ELSE 'Permits' END WHERE ITEMTYPE_KEY = 'FOLDER'");

				var report = new DepartmentReport(db.App) { StartDate = new DateTime(2026, 11, 1), EndDate = new DateTime(2026, 11, 30), OutputFormat = ReportBase.ManagementReportOutputFormat.Pdf };
				string sFile = report.Generate("Permits", "Permits", "department");
				Assert.True(System.IO.File.Exists(sFile), sFile);
				Assert.Equal(new[] { "2", "1" }, new[] { "txtTotalStarted", "txtTotalProcessed" }.Select(s => ((Telerik.Reporting.TextBox)report.TelerikReport.Items.Find(s, true).Single()).Value));
			}
		}

		/// <summary>A monthly period whose start day is past its end day (31 August to 15 November) still has a bucket for
		/// its last month, so a case started in November is counted in the by-date graph.</summary>
		[Fact]
		public void TheAllCasesReportCountsACaseInTheLastMonthOfAPeriodStartingLateInAMonth()
		{
			using (var db = new EngineDatabase("mgmtlastmonth", "ZTCROOTBOOKKEY=ZTCROOT"))
			{
				db.Sql("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1) VALUES ('ZTCROOT', 'CONTAINER', 'ROOT', 'Case types'), ('BOOK1', 'CONTAINER', 'ZTCROOT', 'Permits')");
				Case(db, "C1", "BOOK1", "2026-11-03", "0", "Intake", null, null);

				var report = new OverallReport(db.App) { StartDate = new DateTime(2026, 8, 31), EndDate = new DateTime(2026, 11, 15), OutputFormat = ReportBase.ManagementReportOutputFormat.Pdf };
				report.Generate("", "", "lastmonth");
				var table = Assert.IsType<DataTable>(report.TelerikReport.Items.Find("TotalNumberOfCasesByDate", true).Single().DataSource);
				Assert.Equal(1, table.Rows.Cast<DataRow>().Sum(r => (int)r["Number"]));
			}
		}

		private static string[] PieFigures(ReportBase report, string sGraph)
		{
			var table = Assert.IsType<DataTable>(report.TelerikReport.Items.Find(sGraph, true).Single().DataSource);
			return table.Rows.Cast<DataRow>().Select(r => r["Status"] + "=" + r["Number"]).OrderBy(s => s).ToArray();
		}

		private static void Case(EngineDatabase db, string sKey, string sBook, string sIntake, string sProcessed, string sTitle, string sFunction, string sDeleted)
		{
			db.Sql("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, DATE5, DOCUMENT_DATE, PROCESSED, TITLE, `FUNCTION`, ITEM_DELETED) VALUES (@p0, 'FOLDER', @p1, @p2, @p2, @p3, @p4, @p5, @p6)",
				sKey, sBook, DateTime.Parse(sIntake), sProcessed, sTitle, sFunction, sDeleted);
		}
	}
}
