/*
 * Renames the Name column of Report to NameKey, and Down renames it back. The stored values are
 * kept in both directions.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20110421173200 )]
    public class RenameNameFieldToReportTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RenameColumn("Report", "NameKey", "Name"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RenameColumn("Report", "Name", "NameKey"));
        }
    }
}
