/*
 * Migration 20220721173000 drops the Team table only if it exists, so databases without that table
 * are left unchanged.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20220721173000)]
    public class DeleteTeamTable : Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            if (Database.TableExists("Team"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("Team"));
            }
        }
    }
}
