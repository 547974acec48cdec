/*
 * Adds a nullable DateTime DateOfBirth column to Employee after pointing the migration's logger at
 * the shared cache logger. Down does nothing, so a rollback keeps the column.
 */
namespace Dorneno.Kcs.Databases.Cache
{
    using System.Data;

    using Logger;

    using Migrator.Framework;

    [Migration(20140828201000)]
    public class AddDateOfBirthFieldToEmployeeTable : Migration
    {
        #region Methods

		#region Public Methods

        public override void Down()
        {
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;
            ScriptExecuter.Try(new ExecuteScript(() => this.Database.AddColumn("Employee", "DateOfBirth", DbType.DateTime, ColumnProperty.Null)));
        }

        #endregion
        #endregion
    }
}
