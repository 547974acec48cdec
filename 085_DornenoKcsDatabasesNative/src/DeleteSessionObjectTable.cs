/*
 * Drops the SessionObject table. Its primary key and its foreign key to Sessions are removed
 * first, each as a separate step, and then the table itself. Down is empty, so rolling back does
 * not restore the table.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20141127131000 )]
    public class DeleteSessionObjectTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            ScriptExecuter.Try( () => Database.RemoveConstraint(
                "SessionObject",
                "PK_SessionObject"
            ) );

            ScriptExecuter.Try( () => Database.RemoveConstraint(
                "SessionObject",
                "FK_SO_SessionId"
            ) );

            ScriptExecuter.Try( () => Database.RemoveTable( "SessionObject" ) );
        }
    }
}
