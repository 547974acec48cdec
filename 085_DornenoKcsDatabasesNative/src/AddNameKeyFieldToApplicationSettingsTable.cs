/*
 * Migration that adds a nullable string NameKey column, with no length given, to
 * ApplicationSettings on Up and drops it on Down; each direction sets the native logger before the
 * ScriptExecuter.Try call.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110308043800)]
    public class AddNameKeyFieldToApplicationSettingsTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("ApplicationSettings", "NameKey"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("ApplicationSettings", "NameKey", DbType.String, ColumnProperty.Null));
        }
    }
}
