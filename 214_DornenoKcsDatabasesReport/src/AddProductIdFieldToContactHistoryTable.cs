/*
 * Adds a ProductId string column of length 128 to Report_ContactHistory on upgrade and removes it
 * on rollback; each direction sets the report logger before its one ScriptExecuter.Try step.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20151229190500)]
    public class AddProductIdFieldToContactHistoryTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                Database.RemoveColumn("Report_ContactHistory", "ProductId");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // The 128 replaces the default string length, so ProductId values must fit in 128
                // characters; the column allows NULL.
                Database.AddColumn("Report_ContactHistory", "ProductId", DbType.String, 128, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
