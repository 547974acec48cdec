/*
 * Creates the TaskHistory table with a 32-character key and adds its primary key; Down drops the
 * table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <summary>
    /// This version is the lowest here, so TaskHistory exists before any migration that alters it
    /// or indexes it.
    /// </summary>
    [Migration(20110101000015)]
    public class CreateTaskHistoryTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.RemoveTable("TaskHistory"))
            );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Every column is NOT NULL. A later migration removes HandlerId and HandlerType, and
            // later ones add nullable columns such as Reason, CreatedById and ReplyBy.
            ScriptExecuter.Try((() =>
                Database.AddTable("TaskHistory",
                new Column("TaskHistoryId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("TaskId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("HandlerId", DbType.String, 64, ColumnProperty.NotNull),
                new Column("HandlerType", DbType.Int16, ColumnProperty.NotNull),
                new Column("Status", DbType.Int16, ColumnProperty.NotNull),
                new Column("DateRecorded", DbType.DateTime, ColumnProperty.NotNull)))
            );
            ScriptExecuter.Try((() =>
                Database.AddPrimaryKey("PK_TaskHistory", "TaskHistory", "TaskHistoryId"))
            );
        }
    }
}
