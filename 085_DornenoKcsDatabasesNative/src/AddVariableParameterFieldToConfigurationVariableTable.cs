/*
 * Migration that adds a nullable string VariableParameter column without an explicit length to
 * ConfigurationVariable on Up and removes it on Down; both directions set the native logger first
 * and wrap the change in ScriptExecuter.Try.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110308063600)]
    public class AddVariableParameterFieldToConfigurationVariableTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("ConfigurationVariable", "VariableParameter"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("ConfigurationVariable", "VariableParameter", DbType.String, ColumnProperty.Null));
        }
    }
}
