/*
 * Creates Report_Faq with a primary key on Id and indexes on UserId and FaqId, applied as four
 * ordered steps; Down drops the table. Count is the only integer column, and like every column but
 * Id it allows null.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20150327191500)]
    public class CreateFaqTable : Migration
    {
        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.AddTable("Report_Faq",
                    new Column("Id", DbType.String, ColumnProperty.NotNull),
                    new Column("FaqId", DbType.String, ColumnProperty.Null),
                    new Column("Detail", DbType.String, ColumnProperty.Null),
                    new Column("ObjectSource", DbType.String, ColumnProperty.Null),
                    new Column("Count", DbType.Int32, ColumnProperty.Null),
                    new Column("UserId", DbType.String, ColumnProperty.Null),
                    new Column("ViewedDate", DbType.DateTime, ColumnProperty.Null)
                    );
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.AddPrimaryKey("PK_Report_Faq", "Report_Faq", "Id");
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // Each index is created with plain SQL after the key, so the table and its columns
                // already exist when the index names them.
                Database.ExecuteNonQuery("Create Index IDX_Report_Faq_UserId On Report_Faq(UserId)");
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.ExecuteNonQuery("Create Index IDX_Report_Faq_FaqId On Report_Faq(FaqId)");
            }));
        }

        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            // RemoveTable drops the indexes and key along with the table, so Down needs no
            // separate steps for them.
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.RemoveTable("Report_Faq");
            }));
        }
    }
}
