/*
 * Migration that adds a Boolean IsSettingVisible column to ApplicationSettings with default "1",
 * the opposite of IsAdvanced's "0", so inserts that omit it produce visible settings; Down drops
 * the column, and both directions go through ScriptExecuter.Try.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110308115200)]
    public class AddIsSettingVisibleFieldToApplicationSettingsTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.RemoveColumn("ApplicationSettings", "IsSettingVisible"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.AddColumn("ApplicationSettings", "IsSettingVisible", DbType.Boolean, "1"));
        }
    }
}
