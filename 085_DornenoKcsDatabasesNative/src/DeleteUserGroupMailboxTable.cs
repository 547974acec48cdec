/*
 * Migration 20180927193900 drops UserGroupMailbox when it exists and does nothing otherwise, so
 * the step can run on databases that never had that table.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20180927193900)]
    public class DeleteUserGroupMailboxTable : Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            if (Database.TableExists("UserGroupMailbox"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("UserGroupMailbox"));
            }
        }
    }
}
