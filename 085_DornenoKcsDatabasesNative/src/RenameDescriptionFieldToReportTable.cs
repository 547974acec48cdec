/*
 * Renames the Description column of Report to DescriptionKey, and Down renames it back. A rename
 * keeps the stored values in both directions.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20110703163000 )]
    public class RenameDescriptionFieldToReportTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RenameColumn("Report", "DescriptionKey", "Description"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RenameColumn("Report", "Description", "DescriptionKey"));
        }
    }
}
