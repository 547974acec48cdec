/*
 * Migration 20170725163500 drops the HelpInfo table only when it exists, so on a database that
 * never had the table the step does nothing.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
   [Migration(20170725163500)]
    public class DeleteHelpInfoTable : Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            if (Database.TableExists("HelpInfo"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("HelpInfo"));
            }
        }
    }
}
