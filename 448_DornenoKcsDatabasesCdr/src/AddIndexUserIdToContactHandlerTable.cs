/*
 * Creates a non-unique index IDX_ContactHandler_UserId on ContactHandler.UserId through raw SQL;
 * Down does not drop it.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20160215190400)]
	public class AddIndexUserIdToContactHandlerTable : Migration
    {
        public override void Down()
        {
        }
        
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // The statement is sent as written to the current provider, with no per-dialect
            // variant.
            ScriptExecuter.Try(() => Database.ExecuteNonQuery("Create Index IDX_ContactHandler_UserId On ContactHandler(UserId)"));
        }
    }
}
