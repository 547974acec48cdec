/*
 * Widens UserSettings.SettingValue to 8500 characters on MySQL and SQL Server only, while the
 * migration numbered one higher handles Oracle. Database["name"] runs a call only when the active
 * provider has that name, so each Up call does nothing on other providers.
 */
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20120326194000L)]
    public class ChangeSizeOfSettingValueColumnInUserSettingsTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            ScriptExecuter.Try(() =>
            {
                // Down is not scoped to a provider. On every provider, including Oracle, it resets
                // the column to a string with no explicit length.
                Database.ChangeColumn("UserSettings", new Column("SettingValue", DbType.String));
            });

        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            ScriptExecuter.Try(() =>
            {
                Database["MySql"].ChangeColumn("UserSettings", new Column("SettingValue", DbType.String, 8500));
            });

            ScriptExecuter.Try(() =>
            {
                Database["SqlServer"].ChangeColumn("UserSettings", new Column("SettingValue", DbType.String, 8500));
            });
        }
    }
}
