/*
 * Adds a nullable Location string column to Employee, logging through the shared cache logger. No
 * size is given, so the provider's default string size applies. Down is empty, so the column
 * survives a rollback.
 */
namespace Dorneno.Kcs.Databases.Cache
{
    using System.Data;

    using Logger;

    using Migrator.Framework;

    [Migration(20152207150500)]
    public class AddLocationFieldToEmployeeTable : Migration
    {
        #region Methods
		#region Public Methods

        public override void Down()
        {
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;
            ScriptExecuter.Try(new ExecuteScript(() => this.Database.AddColumn("Employee", "Location", DbType.String,  ColumnProperty.Null)));
        }

        #endregion
        #endregion
    }
}
