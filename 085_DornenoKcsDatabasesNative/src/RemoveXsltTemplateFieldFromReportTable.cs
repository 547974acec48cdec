/*
 * Up drops XsltTemplate from Report. Down adds it back as a nullable 8500-character column, unlike
 * the NotNull one that CreateReportTable made, and the old values do not come back.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20110915121500 )]
    public class RemoveXsltTemplateFieldFromReportTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("Report",
                "XsltTemplate", DbType.String, 8500, ColumnProperty.Null
            ));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("Report", "XsltTemplate"));
        }
    }
}
