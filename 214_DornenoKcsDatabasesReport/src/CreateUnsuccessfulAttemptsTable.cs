/*
 * Creates Report_UnsuccessfulAttempts and keys it on Id; Down drops the table. Each row records a
 * user, a viewed timestamp, and the id, detail, source and content type of an object. Unlike the
 * other table migrations here, it creates no secondary indexes.
 */
using System;
using Migrator.Framework;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20150723151000)]
    public class CreateUnsuccessfulAttemptsTable : Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("Report_UnsuccessfulAttempts");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                // ViewedDateTime uses the fully qualified System.Data.DbType, which is the same
                // enum the other columns use through the using directive.
                Database.AddTable("Report_UnsuccessfulAttempts",
                    new Column("Id", DbType.String, ColumnProperty.NotNull),
                    new Column("UserId", DbType.String, ColumnProperty.Null),
                    new Column("ViewedDateTime", System.Data.DbType.DateTime, ColumnProperty.Null),
                    new Column("ObjectId", DbType.String, ColumnProperty.Null),
                    new Column("ObjectDetail", DbType.String, ColumnProperty.Null),
                    new Column("ObjectSource", DbType.String, ColumnProperty.Null),
                    new Column("ObjectContentType", DbType.String, ColumnProperty.Null)
                );
            });

            // The primary key step runs separately after AddTable. If the table creation threw,
            // this step fails too, and ScriptExecuter.Try discards both exceptions.
            ScriptExecuter.Try(() =>
            {
                Database.AddPrimaryKey("PK_Report_UnsuccessfulAttempts", "Report_UnsuccessfulAttempts", "Id");
            });
        }
    }
}
