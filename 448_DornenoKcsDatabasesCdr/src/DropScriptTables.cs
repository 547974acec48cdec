/*
 * Drops the Script, ScriptQuestion, ScriptOutcome and ScriptAnswer tables in that order. Each drop
 * has its own existence check, so a missing table is skipped and the rest still run. Down is
 * empty, so the tables are not recreated on rollback.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20120323094500)]
    public class DropScriptTables : Migration
    {
        public override void Down() { }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            
            // Checking TableExists first means RemoveTable is only asked to drop a table that
            // exists.
            if (Database.TableExists("Script"))
            {
                ScriptExecuter.Try((() => Database.RemoveTable("Script")));
            }
            
            if (Database.TableExists("ScriptQuestion"))
            {
                ScriptExecuter.Try((() => Database.RemoveTable("ScriptQuestion")));
            }

            if (Database.TableExists("ScriptOutcome"))
            {
                ScriptExecuter.Try((() => Database.RemoveTable("ScriptOutcome")));
            }

            if (Database.TableExists("ScriptAnswer"))
            {
                ScriptExecuter.Try((() => Database.RemoveTable("ScriptAnswer")));
            }
        }
    }
}
