/*
 * Widens Employee.WorkingHours to 1000 characters on Up, with a separate step for each of MySql,
 * SqlServer and Oracle. On Down it changes the column back to an unsized string.
 */
namespace Dorneno.Kcs.Databases.Cache
{
    using System.Data;
    using Logger;
    using Migrator.Framework;

    [Migration(20170808150500)]
    public class UpdateWorkingHoursFieldToEmployeeTable : Migration
    {
        #region Methods
		#region Public Methods

        public override void Down()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;
            // Down is not limited to one provider and sets no size, so the column returns to the
            // provider's default string size.
            ScriptExecuter.Try(new ExecuteScript(() => this.Database.ChangeColumn("Employee",new Column("WorkingHours",DbType.String))));
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;
            // Only the step whose provider name matches the running database applies; the others
            // have no effect.
            ScriptExecuter.Try(new ExecuteScript(() => this.Database["MySql"].ChangeColumn("Employee", new Column("WorkingHours", DbType.String,1000))));
            ScriptExecuter.Try(new ExecuteScript(() => this.Database["SqlServer"].ChangeColumn("Employee", new Column("WorkingHours", DbType.String, 1000))));
            ScriptExecuter.Try(new ExecuteScript(() => this.Database["Oracle"].ExecuteNonQuery("ALTER TABLE Employee MODIFY WorkingHours NVARCHAR2(1000)")));
        }

        #endregion
        #endregion
    }
}
