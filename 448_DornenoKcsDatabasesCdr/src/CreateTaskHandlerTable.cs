/*
 * Creates the TaskHandler table, which holds one handler per row for a TaskHistory entry, and adds
 * its primary key; Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20110510151500)]
    public class CreateTaskHandlerTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.RemoveTable("TaskHandler"))
            );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // TaskHistoryId is 32 characters wide, like TaskHistory's key. HandlerId (64) and
            // HandlerType (Int16) match the two columns that
            // RemoveHandlerIdAndTypeFromTaskHistoryTable removes from TaskHistory.
            ScriptExecuter.Try((() =>
                Database.AddTable("TaskHandler",
                new Column("TaskHandlerId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("TaskHistoryId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("HandlerId", DbType.String, 64, ColumnProperty.NotNull),
                new Column("HandlerType", DbType.Int16, ColumnProperty.NotNull)))
            );
            ScriptExecuter.Try((() =>
                Database.AddPrimaryKey("PK_TaskHandler", "TaskHandler", "TaskHandlerId"))
            );
        } 
    }
}
