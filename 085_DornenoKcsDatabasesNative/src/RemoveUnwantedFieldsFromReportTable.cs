/*
 * Removes the ReportCategoryId, ReportHeaderId and ReportFooterId columns from Report, one call
 * per column. Down is empty, so rolling back does not restore the columns or their values.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20150730115500 )]
    public class RemoveUnwantedFieldsFromReportTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.RemoveColumn( "Report", "ReportCategoryId" ) );
            ScriptExecuter.Try( () => Database.RemoveColumn( "Report", "ReportHeaderId" ) );
            ScriptExecuter.Try( () => Database.RemoveColumn( "Report", "ReportFooterId" ) );
        }
    }
}
