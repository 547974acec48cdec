/*
 * Drops MyFavoriteEntity when it exists and never recreates it on rollback. The Favourite table
 * created by a later migration is a different table and is not touched.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using Dorneno.Kcs.Databases.Logger;

    [Migration(20160106124500)]
    public class DeletePopularTables : Migration
    {
        public override void Down()
        {
            //INTENTIONALLY LEFT BLANK. TABLES SHOULD NOT BE RECREATED!
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            if (Database.TableExists("MyFavoriteEntity")) ScriptExecuter.Try(delegate { Database.RemoveTable("MyFavoriteEntity"); });
        }
    }
}
