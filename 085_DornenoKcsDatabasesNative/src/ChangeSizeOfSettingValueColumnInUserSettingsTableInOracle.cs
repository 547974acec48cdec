/*
 * Widens UserSettings.SettingValue to 8500 characters on Oracle by replacing the column instead of
 * altering it. It adds SettingValue1, fills it from the old column, drops the old column and
 * renames the new one. Every call goes through Database["Oracle"], so other providers are
 * untouched.
 */
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20120326194001L)]
    public class ChangeSizeOfSettingValueColumnInUserSettingsTableInOracle : Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            try
            {
                // The order matters. The copy must read SettingValue before that column is
                // removed, and the rename can only take the old name once it is free.
                Database["Oracle"].AddColumn("UserSettings", "SettingValue1", DbType.String, 8500, ColumnProperty.Null);
                Database["Oracle"].ExecuteNonQuery("Update UserSettings set SettingValue1 = SettingValue");
                Database["Oracle"].RemoveColumn("UserSettings", "SettingValue");
                Database["Oracle"].RenameColumn("UserSettings", "SettingValue1", "SettingValue");

                Database.Commit();
            }
            catch (Exception ex)
            {
                // A failure at any step skips the remaining steps and the Commit. The logger is
                // assigned only here, the exception is logged, and it is not rethrown, so Up
                // returns normally.
                Database.Logger = NativeDBLogger.NewNativeDBLogger;
                Database.Logger.Exception(ex.Message, ex);
            }
        }
    }
}
