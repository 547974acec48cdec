/*
 * Adds a Notes text column of length 8500 to Report_ContactHistory on upgrade, after setting the
 * report logger, as one ScriptExecuter.Try step.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20240822174500)]
    public class AddNotesFieldToContactMomentTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // The 8500 matches the length of the table's Question and Answer columns, and NULL
                // is allowed.
                Database.AddColumn("Report_ContactHistory", "Notes", DbType.String, 8500, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
