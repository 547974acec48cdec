/*
 * Creates the Availability table, whose rows carry a start date, an end date and a FreeBusyStatus,
 * then adds its primary key in a separate script. Down drops the table. Each method sets the
 * shared cache logger before its scripts run.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20140626131400)]
    public class CreateAvailablityTable : Migration
    {
        #region IMigration implementation

        public override void Down()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(new ExecuteScript(delegate { this.Database.RemoveTable("Availability"); }));
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger; 

            ScriptExecuter.Try(new Logger.ExecuteScript(delegate 
            {
                // FreeBusyStatus is the only NotNull column besides the key, so every insert must
                // give it an Int32. The dates and AvailabilityCollectionId may be null, and
                // AvailabilityCollectionId has no foreign key.
                this.Database.AddTable(
                    "Availability",
                    new Column("AvailabilityId", DbType.String, property: ColumnProperty.NotNull),
                    new Column("AvailabilityCollectionId", DbType.String, property: ColumnProperty.Null),
                    new Column("StartDate", DbType.DateTime, property: ColumnProperty.Null),
                    new Column("EndDate", DbType.DateTime, property: ColumnProperty.Null),
                    new Column("FreeBusyStatus", DbType.Int32, property: ColumnProperty.NotNull)                    
                    );
            }));

            ScriptExecuter.Try(new Logger.ExecuteScript(delegate 
            {
                this.Database.AddPrimaryKey("PK_Availability", "Availability", new[] { "AvailabilityId" });
            }));
        }

        #endregion
    }
}
