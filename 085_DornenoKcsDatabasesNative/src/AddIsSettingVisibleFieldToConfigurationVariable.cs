/*
 * Migration that adds a Boolean IsSettingVisible column with default "1" to ConfigurationVariable
 * on Up and removes it on Down; each direction sets the native logger before passing its schema
 * call to ScriptExecuter.Try.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110308115100)]
    public class AddIsSettingVisibleFieldToConfigurationVariable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.RemoveColumn("ConfigurationVariable", "IsSettingVisible"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.AddColumn("ConfigurationVariable", "IsSettingVisible", DbType.Boolean, "1"));
        }
    }
}
