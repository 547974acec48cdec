/*
 * Migration that gives ApplicationSettings a Boolean IsAdvanced column with default "0" on Up and
 * removes it on Down, setting the native logger before each schema call runs inside
 * ScriptExecuter.Try.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110318021500)]
    public class AddIsAdvancedFieldToApplicationSettingsTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.RemoveColumn("ApplicationSettings", "IsAdvanced"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.AddColumn("ApplicationSettings", "IsAdvanced", DbType.Boolean, "0"));
        }
    }
}
