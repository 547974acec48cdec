/*
 * Migration 20161205144500 drops PhoneStatus, ThemeSetting and Theme, each only if it exists. Each
 * check is separate, so a database missing some of these tables still has the others removed.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
   [Migration(20161205144500)]
    public class DeleteOldTables : Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            if (Database.TableExists("PhoneStatus"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("PhoneStatus"));
            }

            if (Database.TableExists("ThemeSetting"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("ThemeSetting"));
            }

            if (Database.TableExists("Theme"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("Theme"));
            }

        }
    }
}
