/*
 * Adds a ContactPhoneNumber string column to Report_ContactHistory on upgrade; the report logger
 * is set first, then the column step is handed to ScriptExecuter.Try.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20220102124600)]
    public class AddContactPhoneNumberField : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // Stored as text at the migrator's default string length and nullable, so existing
                // rows hold NULL.
                Database.AddColumn("Report_ContactHistory", "ContactPhoneNumber", DbType.String, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
