/*
 * Widens CallerId.ObjectId to NVARCHAR2(128) on the Oracle provider only, using raw ALTER TABLE,
 * and then commits. Down is empty.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20140529141200)]
    public class ChangeSizeOfObjectIdFieldToCallerIdTableInOracle : Migration
    {
        public override void Down() { }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database["Oracle"].ExecuteNonQuery("ALTER TABLE CallerId MODIFY ObjectId NVARCHAR2(128)"))
            );
            // Commits the migration's transaction right after the ALTER, whatever provider is
            // active.
            Database.Commit();
        }
    }
}
