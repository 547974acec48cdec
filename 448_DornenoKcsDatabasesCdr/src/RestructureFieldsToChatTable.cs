/*
 * Drops the UserId and MessageTitle columns from Chat on Up, losing their data; Down only assigns
 * the logger and restores neither column.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

 

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20210319131500)]
    public class RestructureFieldsToChatTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("Chat", "UserId"));
            ScriptExecuter.Try(() => Database.RemoveColumn("Chat", "MessageTitle"));
        }
    }
}
