/*
 * Adds a nullable Tags string column of length 500 to Report_Task, and Down removes it.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20200227140500)]
    public class AddTagsFieldToTaskTable : Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.RemoveColumn("Report_Task", "Tags");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            // If the column cannot be added, ScriptExecuter.Try swallows the exception and Up
            // still returns normally.
            ScriptExecuter.Try(() =>
            {
                Database.AddColumn("Report_Task", "Tags", DbType.String, 500, ColumnProperty.Null);
            });
        }
    }
}
