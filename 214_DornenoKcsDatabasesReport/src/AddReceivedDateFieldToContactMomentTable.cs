/*
 * Adds a nullable ReceivedDate DateTime column to Report_ContactHistory on upgrade and removes it
 * on rollback; each direction sets the report logger before its one ScriptExecuter.Try step.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20181130134000)]
    public class AddReceivedDateFieldToContactMomentTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                Database.RemoveColumn("Report_ContactHistory", "ReceivedDate");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // Typed DateTime rather than text, alongside the table's StartDate and EndDate,
                // and NULL for existing rows.
                Database.AddColumn("Report_ContactHistory", "ReceivedDate", DbType.DateTime, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
