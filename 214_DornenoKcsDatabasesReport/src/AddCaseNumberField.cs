/*
 * Adds a CaseNumber string column to Report_ContactHistory on upgrade; the report logger is set
 * first, then the column step is handed to ScriptExecuter.Try.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20220102124700)]
    public class AddCaseNumberField : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // The column is nullable, so rows already in the table simply hold NULL in it.
                Database.AddColumn("Report_ContactHistory", "CaseNumber", DbType.String, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
