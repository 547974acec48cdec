/*
 * On Oracle only, runs ALTER TABLE ContactHandler MODIFY UserId null so that UserId accepts nulls,
 * then commits; Down does nothing.
 */
using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20140529100100)]
	public class ChangeUserIdColumnToContactHandlerTableInOracle : Migration
    {		
        public override void Down()
        {
        }
        
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database["Oracle"].ExecuteNonQuery("ALTER TABLE ContactHandler MODIFY UserId null"));
            Database.Commit();
        }
    }
}
