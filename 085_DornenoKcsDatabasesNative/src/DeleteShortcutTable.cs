/*
 * Migration 20170717125500 drops the Shortcuts table when TableExists finds it and otherwise does
 * nothing. Down makes no change.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
   [Migration(20170717125500)]
    public class DeleteShortcutTable : Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            if (Database.TableExists("Shortcuts"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("Shortcuts"));
            }
        }
    }
}
