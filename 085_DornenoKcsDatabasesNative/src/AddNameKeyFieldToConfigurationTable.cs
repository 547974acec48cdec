/*
 * Migration that adds a nullable string NameKey column, with no explicit length, to the
 * ConfigurationVariable table on Up and drops it on Down, each step running under the native
 * logger inside ScriptExecuter.Try.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110308044000)]
    public class AddNameKeyFieldToConfigurationTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("ConfigurationVariable", "NameKey"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("ConfigurationVariable", "NameKey", DbType.String, ColumnProperty.Null));
        }
    }
}
