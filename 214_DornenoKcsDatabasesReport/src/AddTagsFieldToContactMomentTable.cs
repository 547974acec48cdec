/*
 * Adds a Tags string column of length 500 to Report_ContactHistory on upgrade and removes it on
 * rollback; each direction sets the report logger before its one ScriptExecuter.Try step.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20190925115500)]
    public class AddTagsFieldToContactMomentTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                Database.RemoveColumn("Report_ContactHistory", "Tags");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // Tags share one text column capped at 500 characters, which is nullable for
                // existing rows.
                Database.AddColumn("Report_ContactHistory", "Tags", DbType.String, 500, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
