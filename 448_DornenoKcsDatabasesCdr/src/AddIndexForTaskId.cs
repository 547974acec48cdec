/*
 * Creates index IDX_TH_TaskId on TaskHistory(TaskId) with raw SQL sent to the active provider;
 * Down is empty, so the index stays after a rollback.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20190321174100)]
    public class AddIndexForTaskId : Migration
    {
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.ExecuteNonQuery("Create Index IDX_TH_TaskId On TaskHistory(TaskId)"))
            );
        }

        public override void Down() { }
    }
}
