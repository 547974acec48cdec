/*
 * Adds a CustomerRole string column of length 800 to Report_ContactHistory on upgrade and drops it
 * on rollback; each direction sets the report logger and then passes its one step to
 * ScriptExecuter.Try.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20150728171500)]
    public class AddCustomerRoleFieldToContactHistoryTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                Database.RemoveColumn("Report_ContactHistory", "CustomerRole");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // The 800 is the column length passed to the migrator in place of its default
                // string length, and the column allows NULL for existing rows.
                Database.AddColumn("Report_ContactHistory", "CustomerRole", DbType.String, 800, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
