/*
 * Adds a nullable SessionTime column to Report_ContactHistory on upgrade and removes it on
 * rollback; each direction sets the report logger before its one ScriptExecuter.Try step.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20190409114500)]
    public class AddSessionTimeFieldToContactHistoryTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                Database.RemoveColumn("Report_ContactHistory", "SessionTime");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // SessionTime is stored as a string, not a date or number type, so whatever format
                // writers use is kept as text.
                Database.AddColumn("Report_ContactHistory", "SessionTime", DbType.String, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
