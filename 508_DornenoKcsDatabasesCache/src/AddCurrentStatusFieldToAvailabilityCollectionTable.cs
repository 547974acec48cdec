/*
 * Adds a nullable Int16 CurrentStatus column to AvailabilityCollection after setting the shared
 * cache logger, and Down is empty. RemoveCurrentStatusAndCaptionToAvailabilityCollectionTable has
 * a higher version, so it runs later and removes this column again.
 */
namespace Dorneno.Kcs.Databases.Cache
{
    using System.Data;

    using Logger;

    using Migrator.Framework;

    [Migration(20180108125500)]
    public class AddCurrentStatusFieldToAvailabilityCollectionTable : Migration
    {
        #region Methods
        #region Public Methods

        public override void Down()
        {
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;
            ScriptExecuter.Try(new ExecuteScript(() => Database.AddColumn("AvailabilityCollection", "CurrentStatus", DbType.Int16, ColumnProperty.Null)));
        }

        #endregion
        #endregion
    }
}
