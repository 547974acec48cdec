/*
 * Drops the CacheKeywordPopularItems table if it exists. Down is empty, so rollback does not bring
 * it back.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using Dorneno.Kcs.Databases.Logger;

    /// <summary>
    /// 20160106125500 sorts just after DeletePopularTables' 20160106124500.
    /// </summary>
    [Migration(20160106125500)]
    public class DeletePopularKeywordTables : Migration
    {
        public override void Down()
        {
            //INTENTIONALLY LEFT BLANK. TABLES SHOULD NOT BE RECREATED!
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            if (Database.TableExists("CacheKeywordPopularItems")) ScriptExecuter.Try(delegate { Database.RemoveTable("CacheKeywordPopularItems"); });
        }
    }
}
