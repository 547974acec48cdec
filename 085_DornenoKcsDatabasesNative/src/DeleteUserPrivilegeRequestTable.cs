/*
 * Migration 20170719101500 removes the UserPrivilegeRequest table after TableExists confirms it is
 * there, so the drop is tried only on databases that have it.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20170719101500)]
    public class DeleteUserPrivilegeRequestTable : Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            if (Database.TableExists("UserPrivilegeRequest"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("UserPrivilegeRequest"));
            }
        }
    }
}
