/*
 * Adds a nullable Boolean IsPrivateMessage column to Report_ContactHistory on upgrade and removes
 * it on rollback; each direction sets the report logger before its one ScriptExecuter.Try step.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20181130180500)]
    public class AddIsPrivateMessageFieldToContactHistoryTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                Database.RemoveColumn("Report_ContactHistory", "IsPrivateMessage");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // Because the column is nullable, existing rows hold NULL rather than false until
                // they are written.
                Database.AddColumn("Report_ContactHistory", "IsPrivateMessage", DbType.Boolean, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
