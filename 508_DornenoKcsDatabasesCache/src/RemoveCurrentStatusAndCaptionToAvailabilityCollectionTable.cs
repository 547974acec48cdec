/*
 * Drops the CurrentStatus and Caption columns from AvailabilityCollection in two separate scripts.
 * Its version is higher than AddCurrentStatusFieldToAvailabilityCollectionTable's, so it runs
 * after that column is added. Down is empty, so neither column returns on rollback.
 */
namespace Dorneno.Kcs.Databases.Cache
{
    using Logger;

    using Migrator.Framework;

    [Migration(20181112274000)]
    public class RemoveCurrentStatusAndCaptionToAvailabilityCollectionTable : Migration
    {
        #region Methods
        #region Public Methods

        public override void Down()
        {
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;
            ScriptExecuter.Try(new ExecuteScript(() => Database.RemoveColumn("AvailabilityCollection", "CurrentStatus")));
            ScriptExecuter.Try(new ExecuteScript(() => Database.RemoveColumn("AvailabilityCollection", "Caption")));
        }

        #endregion
        #endregion
    }
}
