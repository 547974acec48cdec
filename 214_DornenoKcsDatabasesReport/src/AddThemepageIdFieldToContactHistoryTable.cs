/*
 * Adds a nullable ThemepageId string column to Report_ContactHistory on upgrade and removes it on
 * rollback; each direction sets the report logger before its one ScriptExecuter.Try step.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20170616180500)]
    public class AddThemepageIdFieldToContactHistoryTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                Database.RemoveColumn("Report_ContactHistory", "ThemepageId");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // ThemepageId is stored as text at the migrator's default string length, and
                // existing rows get NULL.
                Database.AddColumn("Report_ContactHistory", "ThemepageId", DbType.String, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
