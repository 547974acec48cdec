/*
 * Removes HandlerId and HandlerType from TaskHistory in Up. Down adds them back with the types and
 * sizes CreateTaskHistoryTable first gave them.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <summary>
    /// Its version is just above CreateTaskHandlerTable's, so the TaskHandler table already exists
    /// when these columns are dropped.
    /// </summary>
    [Migration(20110510151700)]
    public class RemoveHandlerIdAndTypeFromTaskHistoryTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Re-added as NOT NULL, 64-character string and Int16, the same as in the original
            // TaskHistory definition.
            ScriptExecuter.Try((() =>
                Database.AddColumn("TaskHistory", "HandlerId", DbType.String, 64, ColumnProperty.NotNull))
            );
            ScriptExecuter.Try((() =>
                Database.AddColumn("TaskHistory", "HandlerType", DbType.Int16, ColumnProperty.NotNull))
            );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            
            ScriptExecuter.Try((() =>
                Database.RemoveColumn("TaskHistory", "HandlerId"))
            );
            ScriptExecuter.Try((() =>
                Database.RemoveColumn("TaskHistory", "HandlerType"))
            );
        }
    }
}
