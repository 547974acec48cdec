/*
 * Migration that adds a Boolean IsAdvanced column with default "0" to ConfigurationVariable on Up
 * and drops it on Down; each method sets the native logger first, then runs its schema call
 * through ScriptExecuter.Try.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110318021000)]
    public class AddIsAdvancedFieldToConfigurationVariableTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.RemoveColumn("ConfigurationVariable", "IsAdvanced"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.AddColumn("ConfigurationVariable", "IsAdvanced", DbType.Boolean, "0"));
        }
    }
}
