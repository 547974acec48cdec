/*
 * Adds a TotalParkCount number column to Report_EmailCount on upgrade, after setting the report
 * logger, as one ScriptExecuter.Try step.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20191010150500)]
    public class AddTotalParkCountFieldToEmailCountTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // It is Int16 like ParkCount, so a total above 32767 does not fit; the column is
                // nullable.
                Database.AddColumn("Report_EmailCount", "TotalParkCount", DbType.Int16, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
