/*
 * Drops HealthCheckResult and then HealthCheck, each only if it exists, and leaves Down empty so
 * they are not restored. The result table goes first, ahead of the table it is named after.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using Dorneno.Kcs.Databases.Logger;

    [Migration(20170725162500)]
    public class DeleteHealthCheckTables : Migration
    {
        public override void Down()
        {
            //INTENTIONALLY LEFT BLANK. TABLES SHOULD NOT BE RECREATED!
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            if (Database.TableExists("HealthCheckResult")) ScriptExecuter.Try(delegate { Database.RemoveTable("HealthCheckResult"); });
            if (Database.TableExists("HealthCheck")) ScriptExecuter.Try(delegate { Database.RemoveTable("HealthCheck"); });
        }
    }
}
