/*
 * Adds a ParkCount number column to Report_EmailCount on upgrade, after setting the report logger,
 * as one ScriptExecuter.Try step.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20190528150500)]
    public class AddParkCountFieldToEmailCountTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // It is Int16 like the table's other counts, so a count above 32767 does not fit;
                // the column is nullable.
                Database.AddColumn("Report_EmailCount", "ParkCount", DbType.Int16, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
