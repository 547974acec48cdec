/*
 * Drops PendingItemCountTable, but only if it exists. Down does nothing, so the table is not
 * recreated on rollback.
 */
using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20151201121500)]
    public class DeletePendingItemCountTable : Migration
    {
        #region Public Methods

        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            // The early return keeps RemoveTable from running on a database where the table was
            // never created.
            if (!Database.TableExists("PendingItemCountTable"))
                return;

            ScriptExecuter.Try(
                delegate
                  {
                      Database.RemoveTable("PendingItemCountTable");
                  });
        }

        #endregion
    }
}
