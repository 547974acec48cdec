/*
 * Migration that creates ApplicationSettingsCategory with a 32-character non-null id, a non-null
 * Category string and nullable NameKey and DescriptionKey strings, then makes the id its primary
 * key; Down drops the table.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Version 20110101000009 is below the 20110101000010 of CreateApplicationSettingsTable, so
    /// this table exists before that migration adds a foreign key pointing at it.
    /// </summary>
    [Migration(20110101000009)]
    public class CreateApplicationSettingsCategoryTable : Migration
    {
        public override void Down()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            // ApplicationSettings holds a foreign key into this table, so on rollback that table's
            // Down, which has the higher version, has to run before this one.
            ScriptExecuter.Try(() => Database.RemoveTable("ApplicationSettingsCategory"));
        }

        public override void Up()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("ApplicationSettingsCategory",
                                                       new Column("ApplicationSettingsCategoryId", DbType.String, 32,
                                                                  ColumnProperty.NotNull),
                                                       new Column("Category", DbType.String, ColumnProperty.NotNull),
                                                       new Column("NameKey", DbType.String, ColumnProperty.Null),
                                                       new Column("DescriptionKey", DbType.String,
                                                                  ColumnProperty.Null)));
            // Runs as a separate Try after the table creation, because the key needs the table.
            ScriptExecuter.Try(
                () =>
                Database.AddPrimaryKey("PK_ApplicationSettingsCategory", "ApplicationSettingsCategory",
                                       new string[] {"ApplicationSettingsCategoryId"}));
        }
    }
}
