/*
 * Creates the AvailabilityCollection table with a required AvailabilityCollectionId and nullable
 * link, caption, type and source columns, then keys it on AvailabilityCollectionId. Down drops the
 * table. Later migrations add JSON and status columns to it and remove Caption and CurrentStatus.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20140626131601)]
    public class CreateAvailabilityCollectionTable : Migration
    {
        #region IMigration implementation

        public override void Down()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(new ExecuteScript(delegate { this.Database.RemoveTable("AvailabilityCollection"); }));
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger; 

            ScriptExecuter.Try(new Logger.ExecuteScript(delegate 
            {
                // EmployeeAvailabilityId points at an EmployeeAvailability row by value only. No
                // foreign key is added, so the order relative to CreateEmployeeAvailabilityTable
                // does not matter.
                this.Database.AddTable(
                    "AvailabilityCollection",
                    new Column("AvailabilityCollectionId", DbType.String, property: ColumnProperty.NotNull),
                    new Column("EmployeeAvailabilityId", DbType.String, property: ColumnProperty.Null),
                    new Column("Caption", DbType.String, property: ColumnProperty.Null),
                    new Column("AvailabilityType", DbType.String, property: ColumnProperty.Null),
                    new Column("ObjectSource", DbType.String, property: ColumnProperty.Null)
                    );
            }));

            ScriptExecuter.Try(new Logger.ExecuteScript(delegate 
            { 
                // Depends on the NotNull id column created above.
                this.Database.AddPrimaryKey("PK_AvailabilityCollection", "AvailabilityCollection", new[] { "AvailabilityCollectionId" });
            }));
        }

        #endregion
    }
}
