/*
 * Adds a nullable PhoneId string column to Report_ContactHistory on upgrade and removes it on
 * rollback; each direction sets the report logger before handing its one step to
 * ScriptExecuter.Try.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20170913180500)]
    public class AddPhoneIdFieldToContactHistoryTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                Database.RemoveColumn("Report_ContactHistory", "PhoneId");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // PhoneId is stored as text at the migrator's default string length, and existing
                // rows get NULL.
                Database.AddColumn("Report_ContactHistory", "PhoneId", DbType.String, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
