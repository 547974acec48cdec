/*
 * Adds a ForwardedToName string column to Report_ContactHistory on upgrade; the report logger is
 * set first, then the column step is handed to ScriptExecuter.Try.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20250320174500)]
    public class AddForwardedNameToContactMoment : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // The column is nullable, so rows written before this migration keep NULL here.
                Database.AddColumn("Report_ContactHistory", "ForwardedToName", DbType.String, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
