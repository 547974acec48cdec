/*
 * Widens MessageLog.Content on Oracle only, using raw ALTER TABLE SQL to make it NVARCHAR2(2000),
 * which matches the 2000 length set for SQL Server and MySQL.
 */
using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20180705131500L)]
    public class ChangeSizeOfContentColumnInMessageLogTableOracle : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database["Oracle"].ExecuteNonQuery("ALTER TABLE MessageLog MODIFY Content NVARCHAR2(2000)"));
        }
    }
}
