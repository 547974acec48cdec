/*
 * Adds two nullable 8500-size string columns, AvailabilityJson and AgendaItemsJson, to
 * AvailabilityCollection. Its version sorts after CreateAvailabilityCollectionTable's, so the
 * table already exists when this runs. Down is empty, so rolling back leaves both columns in
 * place.
 */
namespace Dorneno.Kcs.Databases.Cache
{
    using System.Data;
    using Logger;
    using Migrator.Framework;

    [Migration(20140724020700)]
    public class AddAvailabilityJsonFieldToAvailabilityCollectionTable : Migration
    {
        #region Methods
		#region Public Methods

        public override void Down()
        {
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;
            // Each column goes through its own ScriptExecuter.Try call rather than sharing one
            // script.
            ScriptExecuter.Try(new ExecuteScript(() => this.Database.AddColumn("AvailabilityCollection", "AvailabilityJson", DbType.String, 8500, ColumnProperty.Null)));
            ScriptExecuter.Try(new ExecuteScript(() => this.Database.AddColumn("AvailabilityCollection", "AgendaItemsJson", DbType.String, 8500, ColumnProperty.Null)));
        }

        #endregion
        #endregion
    }
}
