/*
 * Creates the EmployeeAvailability table, whose only column is EmployeeAvailabilityId, then keys
 * it on that column. Down drops the table. AvailabilityCollection rows refer to it through
 * EmployeeAvailabilityId without a foreign key.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20140626131801)]
    public class CreateEmployeeAvailabilityTable : Migration
    {
        #region IMigration implementation

        public override void Down()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(new ExecuteScript(delegate { this.Database.RemoveTable("EmployeeAvailability"); }));
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger; 

            ScriptExecuter.Try(new Logger.ExecuteScript(delegate 
            {
                this.Database.AddTable(
                    "EmployeeAvailability",
                    new Column("EmployeeAvailabilityId", DbType.String, property: ColumnProperty.NotNull)
                    );
            }));

            // Runs as its own script after the table exists, and relies on the key column being
            // NotNull.
            ScriptExecuter.Try(new Logger.ExecuteScript(delegate 
            {
                this.Database.AddPrimaryKey("PK_EmployeeAvailability", "EmployeeAvailability", new[] { "EmployeeAvailabilityId" });
            }));
        }

        #endregion
    }
}
