/*
 * Migration that adds a nullable Int16 DisplayOrder column with no default to
 * ConfigurationVariable on Up and drops it on Down; each direction sets the native logger before
 * handing its one schema change to ScriptExecuter.Try.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110323124400)]
    public class AddDisplayOrderToConfigurationVariableTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.RemoveColumn("ConfigurationVariable", "DisplayOrder"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.AddColumn("ConfigurationVariable", "DisplayOrder", DbType.Int16, ColumnProperty.Null));
        }
    }
}
