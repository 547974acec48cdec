/*
 * Creates Report_TaskHandler, with a TaskId, a HandlerId and a 16-bit HandlerType per row, then
 * adds a primary key on Id and indexes on TaskId and HandlerId; Down drops the table. Each
 * statement runs in its own ScriptExecuter.Try, in the order table, key, indexes, so a failure in
 * one is discarded and the next is still tried.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20150327193500)]
    public class CreateTaskHandlerTable : Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("Report_TaskHandler");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                // Later migrations in this set add the AssignedToId, AssignedToType and
                // DepartmentId columns to this table, so those migrations need this one to have
                // run first.
                Database.AddTable("Report_TaskHandler",
                    new Column("Id", DbType.String, ColumnProperty.NotNull),
                    new Column("TaskId", DbType.String, ColumnProperty.Null),
                    new Column("HandlerId", DbType.String, ColumnProperty.Null),
                    new Column("HandlerType", DbType.Int16, ColumnProperty.Null)
                );
            });

            ScriptExecuter.Try(() =>
            {
                Database.AddPrimaryKey("PK_Report_TaskHandler", "Report_TaskHandler", "Id");
            });

            ScriptExecuter.Try(() =>
            {
                // Indexing TaskId speeds queries that filter handler rows by task.
                Database.ExecuteNonQuery("Create Index IDX_Report_TaskHandler_TaskId On Report_TaskHandler(TaskId)");
            });
            ScriptExecuter.Try(() =>
            {
                Database.ExecuteNonQuery("Create Index IDX_Rpt_TaskHandler_HandlerId On Report_TaskHandler(HandlerId)");
            });
        }
    }
}
