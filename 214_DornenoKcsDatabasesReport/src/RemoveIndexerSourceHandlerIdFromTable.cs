/*
 * Drops the SourceHandlerId indexes on Report_Phone with the DROP INDEX name ON table form. Its
 * version number sits just below ModifyPhoneTable, which then removes that column.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20190619192500)]
    public class RemoveIndexerSourceHandlerIdFromTable : Migration
    {
        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.ExecuteNonQuery("Drop Index IDX_Rpt_Phone_SourceHandlerId On Report_Phone");
            }));

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // The second index name is dropped in its own step, apart from the first.
                Database.ExecuteNonQuery("Drop Index IDX_Phone_SourceHandlerId On Report_Phone");
            }));
        }

        public override void Down()
        {

        }
    }
}
