/*
 * Drops the PurchaseDefinition table if it exists, with an empty Down so rollback leaves it
 * removed.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using Dorneno.Kcs.Databases.Logger;

    [Migration(20170725163000)]
    public class DeleteShoppingTables : Migration
    {
        public override void Down()
        {
            //INTENTIONALLY LEFT BLANK. TABLES SHOULD NOT BE RECREATED!
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            if (Database.TableExists("PurchaseDefinition")) ScriptExecuter.Try(delegate { Database.RemoveTable("PurchaseDefinition"); });
        }
    }
}
