/*
 * Creates two single-column indexes on TaskHandler, one on TaskHistoryId and one on HandlerId,
 * with raw SQL sent to the active provider; Down makes no change.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20190321174700)]
    public class AddIndexForTaskHistoryIdAndHandlerId : Migration
    {
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.ExecuteNonQuery("Create Index IDX_TaskHandler_THI On TaskHandler(TaskHistoryId)"))
            );
            // Given to Try as a separate lambda from the first index, so the wrapper handles each
            // CREATE INDEX statement on its own.
            ScriptExecuter.Try((() =>
                Database.ExecuteNonQuery("Create Index IDX_TaskHandler_HI On TaskHandler(HandlerId)"))
            );
        }

        public override void Down() { }
    }
}
