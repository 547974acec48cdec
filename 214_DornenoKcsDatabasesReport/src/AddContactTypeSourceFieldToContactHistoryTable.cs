/*
 * Adds a nullable ContactTypeSource string column to Report_ContactHistory on upgrade and removes
 * it on rollback, so Up and Down mirror each other, each setting the logger before its single
 * step.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20190410113500)]
    public class AddContactTypeSourceFieldToContactHistoryTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
            // Set here as well as in Up, so the schema call below goes through this logger
            // whichever direction runs.
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                Database.RemoveColumn("Report_ContactHistory", "ContactTypeSource");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // Nullable, so existing rows hold NULL in the new column.
                Database.AddColumn("Report_ContactHistory", "ContactTypeSource", DbType.String, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
