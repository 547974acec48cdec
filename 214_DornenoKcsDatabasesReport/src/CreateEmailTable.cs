/*
 * Creates Report_Email, then adds a primary key on Id and an index on HandlerId, each in its own
 * ScriptExecuter.Try step in that order. Down drops the table, which takes the key and index with
 * it.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20150408152500)]
    public class CreateEmailTable : Migration
    {
        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // ReceivedDate and HandledDate are both nullable, so a row may omit either time.
                Database.AddTable("Report_Email",
                    new Column("Id", DbType.String, ColumnProperty.NotNull),
                    new Column("EmailId", DbType.String, ColumnProperty.Null),
                    new Column("HandlerId", DbType.String, ColumnProperty.Null),
                    new Column("ReceivedDate", DbType.DateTime, ColumnProperty.Null),
                    new Column("HandledDate", DbType.DateTime, ColumnProperty.Null)
                    );
            }));
            // The key is added after the table because AddPrimaryKey needs the Id column to exist,
            // and Id was declared NotNull for it.
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.AddPrimaryKey("PK_Report_Email", "Report_Email", "Id");
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.ExecuteNonQuery("Create Index IDX_Report_Email_HandlerId On Report_Email(HandlerId)");
            }));
        }

        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.RemoveTable("Report_Email");
            }));
        }
    }
}
