/*
 * Drops Report_Count if it exists; the TableExists guard lets Up run on a database without it.
 * Down changes nothing, so a rollback does not recreate the table.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20190426131500)]
    public class DeleteReportCountTable : Migration
    {
        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            if (Database.TableExists("Report_Count"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                {
                    Database.RemoveTable("Report_Count");
                }));
            }
        }


        public override void Down()
        {

        }
    }
}
