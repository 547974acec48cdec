/*
 * Adds a nullable SkillsJson string column of size 8500 to Employee, the same size as the other
 * JSON columns in this schema. Down is empty, so rolling back keeps it.
 */
namespace Dorneno.Kcs.Databases.Cache
{
    using System.Data;

    using Logger;

    using Migrator.Framework;

    [Migration(20140928201000)]
    public class AddSkillsjsonFieldToEmployeeTable : Migration
    {
        #region Methods
		#region Public Methods

        public override void Down()
        {
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;
            ScriptExecuter.Try(new ExecuteScript(() => this.Database.AddColumn("Employee", "SkillsJson", DbType.String, 8500, ColumnProperty.Null)));
        }

        #endregion
        #endregion
    }
}
