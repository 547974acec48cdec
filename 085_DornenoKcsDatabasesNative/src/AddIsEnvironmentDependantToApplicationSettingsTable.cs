/*
 * Migration that adds IsEnvironmentDependant to ApplicationSettings as a nullable Int16 rather
 * than a Boolean, with no default, and drops it on Down; both directions set the native logger
 * before calling ScriptExecuter.Try.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20181127101000)]
    public class AddIsEnvironmentDependantToApplicationSettingsTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("ApplicationSettings", "IsEnvironmentDependant"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("ApplicationSettings", "IsEnvironmentDependant", DbType.Int16, ColumnProperty.Null));
        }
    }
}
