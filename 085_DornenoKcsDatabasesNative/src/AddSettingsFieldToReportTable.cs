/*
 * Adds a nullable Settings string column of up to 8500 characters to Report. Down removes it, and
 * that loses whatever settings text was stored. Later migrations in this set clear the column's
 * values with RemoveSettingsFieldValueFromReportTable.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20130821183000 )]
    public class AddSettingsFieldToReportTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.RemoveColumn( "Report", "Settings" ) );
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.AddColumn( "Report",
                                                          "Settings",
                                                          DbType.String,
                                                          8500,
                                                          ColumnProperty.Null
                              ) );
        }
    }
}
