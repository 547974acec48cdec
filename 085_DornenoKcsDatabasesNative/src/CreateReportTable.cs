/*
 * Creates the Report table with a 32-character ReportId, a required Name, an optional Description,
 * a required 8500-character XsltTemplate and three required 32-character ids for category, header
 * and footer. It then makes ReportId the primary key PK_Report. Down drops the whole table.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20110101000032 )]
    public class CreateReportTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("Report"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            // Name and Description give no length, so their size is the provider's default for a
            // string column.
            ScriptExecuter.Try(() => Database.AddTable(
                "Report",
                new Column("ReportId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("Name", DbType.String, ColumnProperty.NotNull),
                new Column("Description", DbType.String, ColumnProperty.Null),
                new Column("XsltTemplate", DbType.String, 8500, ColumnProperty.NotNull),
                new Column("ReportCategoryId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("ReportHeaderId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("ReportFooterId", DbType.String, 32, ColumnProperty.NotNull)
            ));

            // The key is added as a separate step and needs the table and its NotNull ReportId
            // column to exist first.
            ScriptExecuter.Try(() => Database.AddPrimaryKey(
                "PK_Report",
                "Report",
                "ReportId"
            ));
        }
    }
}
