/*
 * Adds a nullable DateTime column, RequiredCallbackDate, to Report_Task in Up and removes it in
 * Down. Each change runs inside ScriptExecuter.Try, so an exception from the schema change is
 * discarded and does not abort the migration run.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20190624095012)]
    public class AddRequiredCallbackDateToTaskTable : Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.RemoveColumn("Report_Task", "RequiredCallbackDate");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.AddColumn("Report_Task", "RequiredCallbackDate", DbType.DateTime, ColumnProperty.Null);
            });
        }
    }
}
