/*
 * Creates the UserSettings table of per-user key/value settings. Up adds the table, its primary
 * key on UserSettingsId, a foreign key from UserId to Users.UserId and an index on SettingKey, in
 * that order, and Down drops the table. The foreign key needs the Users table, which
 * CreateUsersTable creates at the preceding version (…018). A later migration removes this key
 * again.
 */
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110101000019L)]
    public class CreateUserSettingsTable : Migration
    {
        #region Public Methods

        /// <summary>
        /// Undo the changes as per the version.
        /// </summary>
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("UserSettings");
            });
        }

        /// <summary>
        /// Creates the required tables and relationships.
        /// </summary>
        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            ScriptExecuter.Try(() =>
            {
                // SettingValue is given no size or nullability here. Later migrations widen it to
                // 8500 characters.
                Database.AddTable("UserSettings",
                    new Column("UserSettingsId", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("UserId", DbType.String, 64, ColumnProperty.NotNull),
                    new Column("SettingKey", DbType.String, ColumnProperty.NotNull),
                    new Column("SettingValue", DbType.String));
            });

            ScriptExecuter.Try(() =>
            {
                Database.AddPrimaryKey("PK_UserSettings", "UserSettings", "UserSettingsId");
            });

            ScriptExecuter.Try(() =>
            {
                // With NoAction, nothing cascades, and a Users row that still has settings cannot
                // be deleted while this key exists.
                Database.AddForeignKey("FK_UserSettings_UserId", "UserSettings", "UserId", "Users", "UserId", Migrator.Framework.ForeignKeyConstraint.NoAction);
            });

            ScriptExecuter.Try(() =>
            {
                // The index is created with a raw SQL statement, which is sent to the provider
                // exactly as written.
                Database.ExecuteNonQuery(@"Create Index IDX_UserSettings_Key On UserSettings(SettingKey)");
            });
        }

        #endregion
    }
}
