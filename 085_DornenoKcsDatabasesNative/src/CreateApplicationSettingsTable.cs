/*
 * Migration that creates ApplicationSettings and links each row to a category. Up runs three
 * ordered steps: create the table, make ApplicationSettingId the primary key, then add a foreign
 * key from ApplicationSettingsCategoryId to ApplicationSettingsCategory. Down drops only this
 * table, which removes the key and foreign key along with it.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110101000010)]
    public class CreateApplicationSettingsTable : Migration
    {
        public override void Down()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            // Dropping this table first frees ApplicationSettingsCategory to be dropped by its
            // own, lower-versioned Down.
            ScriptExecuter.Try(() => Database.RemoveTable("ApplicationSettings"));
        }

        public override void Up()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            // SettingValue is the only column with neither NotNull nor Null given, and it is sized
            // 8500; SettingKey and ValueType are required.
            ScriptExecuter.Try(() => Database.AddTable("ApplicationSettings",
                                                       new Column("ApplicationSettingId", DbType.String, 32,
                                                                  ColumnProperty.NotNull),
                                                       new Column("ApplicationSettingsCategoryId", DbType.String, 32,
                                                                  ColumnProperty.NotNull),
                                                       new Column("SettingKey", DbType.String, ColumnProperty.NotNull),
                                                       new Column("SettingValue", DbType.String, 8500),
                                                       new Column("ValueType", DbType.Int16, ColumnProperty.NotNull),
                                                       new Column("LastChangedDate", DbType.DateTime,
                                                                  ColumnProperty.Null)));
            // Needs the table from the previous step, so it must stay after AddTable.
            ScriptExecuter.Try(
                () =>
                Database.AddPrimaryKey("PK_ApplicationSettings", "ApplicationSettings",
                                       new string[] {"ApplicationSettingId"}));
            // The referenced table comes from migration 20110101000009, which runs before this one
            // at 20110101000010. NoAction means deleting or changing a referenced category is not
            // cascaded to these rows; the database blocks it while settings still point at it.
            ScriptExecuter.Try(
                () =>
                Database.AddForeignKey("FK_AppSet_CategoryId", "ApplicationSettings",
                                       "ApplicationSettingsCategoryId",
                                       "ApplicationSettingsCategory",
                                       "ApplicationSettingsCategoryId", Migrator.Framework.ForeignKeyConstraint.NoAction));
        }
    }
}
