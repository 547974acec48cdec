/*
 * Migration that creates the APPLICATIONINFO table on Up and drops it on Down. It holds a non-null
 * 32-character ApplicationInfoId, a non-null 20-character version string, nullable Boolean flags
 * for each migration or import step and a nullable LastChangedDate.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20200410000006)]
    public class CreateApplicationInfoTable : Migration
    {
        public override void Down()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("APPLICATIONINFO"));
        }

        public override void Up()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("APPLICATIONINFO",
                new Column("ApplicationInfoId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("AldevikVersion", DbType.String, 20, ColumnProperty.NotNull),
                new Column("IsDatabasesMigrated", DbType.Boolean, ColumnProperty.Null),
                new Column("IsHandlerSettingsImported", DbType.Boolean, ColumnProperty.Null),
                new Column("IsApplicationSettingsImported", DbType.Boolean, ColumnProperty.Null),
                new Column("IsPrivilegesImported", DbType.Boolean, ColumnProperty.Null),
                new Column("IsConfigurationsUpdated", DbType.Boolean, ColumnProperty.Null),
                new Column("LastChangedDate", DbType.DateTime, ColumnProperty.Null)));

            // The key can only be added after the table exists, so this call must follow AddTable;
            // ApplicationInfoId is declared NotNull above, which a primary key column requires.
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_ApplicationInfo", "APPLICATIONINFO", "ApplicationInfoId"));
        }
    }
}
