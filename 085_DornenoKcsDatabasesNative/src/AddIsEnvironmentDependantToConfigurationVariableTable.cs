/*
 * Migration that adds a nullable Int16 IsEnvironmentDependant column with no default to
 * ConfigurationVariable on Up and removes it on Down; code reading it must treat it as a number
 * that may be null, not a Boolean.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110714181000)]
    public class AddIsEnvironmentDependantToConfigurationVariableTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("ConfigurationVariable", "IsEnvironmentDependant"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("ConfigurationVariable", "IsEnvironmentDependant", DbType.Int16, ColumnProperty.Null));
        }
    }
}
