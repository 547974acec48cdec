using System;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// To Delete all the tables related to the reports in Database.
    /// </summary>
    [Migration(20150730121000)]
    public class DeleteUnusedReportTables : Migration
    {
        public override void Down()
        {
            //this table removal is a forward=only, there is only up and no down
        }

        /// <summary>
        /// There is no TableExists check here. A missing table relies on ScriptExecuter.Try, and
        /// the remaining drops still run.
        /// </summary>
        public override void Up()
        {
            try
            {
                Database.Logger = NativeDBLogger.NewNativeDBLogger;

                // Each drop is wrapped on its own, so one failure does not skip the tables that
                // follow.
                ScriptExecuter.Try(() => Database.RemoveTable("ReportAddressee"));
                ScriptExecuter.Try(() => Database.RemoveTable("ReportArchive"));
                ScriptExecuter.Try(() => Database.RemoveTable("ReportCategory"));
                ScriptExecuter.Try(() => Database.RemoveTable("ReportFooter"));
                ScriptExecuter.Try(() => Database.RemoveTable("ReportHeader"));
                ScriptExecuter.Try(() => Database.RemoveTable("ReportTemplate"));
                ScriptExecuter.Try(() => Database.RemoveTable("ReportSchedule"));
            }
            catch (Exception ex)
            {
                Database.Logger.Exception(ex.Message, ex);
            }
        }
    }
}
