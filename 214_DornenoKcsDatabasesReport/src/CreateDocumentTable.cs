/*
 * Creates the Report_Document table, then adds its primary key and two indexes, as four separate
 * steps run in order; Down removes the whole table. The table must exist before the key and
 * indexes can refer to it, so the steps cannot be reordered.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20150327190500)]
    public class CreateDocumentTable : Migration
    {
        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // Id is the only NotNull column because a primary key cannot be placed on a
                // nullable column; string columns given no size take the provider's default length
                // for DbType.String.
                Database.AddTable("Report_Document",
                    new Column("Id", DbType.String, ColumnProperty.NotNull),
                    new Column("DocumentId", DbType.String, ColumnProperty.Null),
                    new Column("Detail", DbType.String, ColumnProperty.Null),
                    new Column("ObjectSource", DbType.String, ColumnProperty.Null),
                    new Column("CreatedById", DbType.String, ColumnProperty.Null),
                    new Column("CreatedDate", DbType.DateTime, ColumnProperty.Null)
                    );
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.AddPrimaryKey("PK_Report_Document", "Report_Document", "Id");
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // Raw SQL creates a non-unique index on CreatedById; the next step indexes
                // DocumentId the same way.
                Database.ExecuteNonQuery("Create Index IDX_Rpt_Doc_CreatedById On Report_Document(CreatedById)");
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.ExecuteNonQuery("Create Index IDX_Rpt_Doc_DocumentId On Report_Document(DocumentId)");
            }));
        }

        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.RemoveTable("Report_Document");
            }));
        }
    }
}
