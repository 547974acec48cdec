/*
 * Creates the EmployeeStatus table, which holds login, channel and phone state, then adds its
 * primary key. Down drops the table. Both methods set the shared cache logger first. The key
 * script runs after the table script because it needs EmployeeStatusId to exist.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20181120230000)]
    public class CreateEmployeeStatusTable : Migration
    {
        #region IMigration implementation

        public override void Down()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(new ExecuteScript(delegate { this.Database.RemoveTable("EmployeeStatus"); }));
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger; 

            ScriptExecuter.Try(new Logger.ExecuteScript(delegate 
            {
                // Inserts must provide EmployeeStatusId, EmployeeId, CurrentStatus,
                // StatusChangeTime, Channels, ChannelChangeTime and LoggedInTime, which are
                // NotNull. PhoneStatus defaults to 0 when omitted, and PhoneAuxCode holds at most
                // 10 characters. EmployeeId is not declared as a foreign key to Employee.
                this.Database.AddTable(
                    "EmployeeStatus",
                    new Column("EmployeeStatusId", DbType.String, property: ColumnProperty.NotNull),
                    new Column("EmployeeId", DbType.String, property: ColumnProperty.NotNull),
                    new Column("CurrentStatus", DbType.Int16, property: ColumnProperty.NotNull),
                    new Column("CurrentStatusText", DbType.String, property: ColumnProperty.Null),
                    new Column("StatusChangeTime", DbType.DateTime, property: ColumnProperty.NotNull),
                    new Column("Channels", DbType.String, property: ColumnProperty.NotNull),
                    new Column("CurrentChannel", DbType.String, property: ColumnProperty.Null),
                    new Column("ChannelChangeTime", DbType.DateTime, property: ColumnProperty.NotNull),
                    new Column("LoggedInTime", DbType.DateTime, property: ColumnProperty.NotNull),
                    new Column("LoggedOutTime", DbType.DateTime, property: ColumnProperty.Null),
                    new Column("CurrentRole", DbType.String, property: ColumnProperty.Null),
                    new Column("SessionId", DbType.String, property: ColumnProperty.Null),
                    new Column("PhoneStatus", DbType.Int32, defaultValue: "0"),
                    new Column("PhoneAuxCode", DbType.String, 10, property: ColumnProperty.Null),
                    new Column("PhoneChangeTime", DbType.DateTime, property: ColumnProperty.Null)
                    );
            }));

            // Keys the table on EmployeeStatusId only, so nothing here stops several rows from
            // sharing an EmployeeId.
            ScriptExecuter.Try(new Logger.ExecuteScript(delegate 
            {
                this.Database.AddPrimaryKey("PK_EmployeeStatus", "EmployeeStatus", new[] { "EmployeeStatusId" });
            }));
        }

        #endregion
    }
}
