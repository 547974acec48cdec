/*
 * Removes seven product tables where they exist and cannot be undone. The five Product* detail
 * tables are dropped before Product, and ProductPeriod comes after it. Each drop is guarded by
 * TableExists, so missing tables are skipped.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using Dorneno.Kcs.Databases.Logger;

    [Migration(20170726105500)]
    public class DeleteProductTables : Migration
    {
        public override void Down()
        {
            //INTENTIONALLY LEFT BLANK. TABLES SHOULD NOT BE RECREATED!
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            if (Database.TableExists("ProductCodeValue")) ScriptExecuter.Try(delegate { Database.RemoveTable("ProductCodeValue"); });
            if (Database.TableExists("ProductLawRule")) ScriptExecuter.Try(delegate { Database.RemoveTable("ProductLawRule"); });
            if (Database.TableExists("ProductLink")) ScriptExecuter.Try(delegate { Database.RemoveTable("ProductLink"); });
            if (Database.TableExists("ProductNote")) ScriptExecuter.Try(delegate { Database.RemoveTable("ProductNote"); });
            if (Database.TableExists("ProductSynonyms")) ScriptExecuter.Try(delegate { Database.RemoveTable("ProductSynonyms"); });
            // Product is dropped after its detail tables. If any of them hold a foreign key to
            // Product, reversing this order would make removing Product fail.
            if (Database.TableExists("Product")) ScriptExecuter.Try(delegate { Database.RemoveTable("Product"); });
            if (Database.TableExists("ProductPeriod")) ScriptExecuter.Try(delegate { Database.RemoveTable("ProductPeriod"); });
        }
    }
}
