/*
 * Migration that adds a nullable Int16 DisplayOrder column with size 5 and default "0" to
 * ApplicationSettings on Up and removes it on Down; each direction first sets the native logger
 * and then passes its single schema call to ScriptExecuter.Try.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20120105144200)]
    public class AddDisplayOrderFieldToApplicationSettingsTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("ApplicationSettings", "DisplayOrder"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("ApplicationSettings", "DisplayOrder", DbType.Int16, 5, ColumnProperty.Null, "0"));
        }
    }
}
