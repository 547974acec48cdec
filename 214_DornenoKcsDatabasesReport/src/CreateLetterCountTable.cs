/*
 * Creates Report_LetterCount and adds a primary key on Id in a second step; Down drops the table.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20190715152500)]
    public class CreateLetterCountTable : Migration
    {
        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // Id, LetterBox and OnDateTime are NotNull, so every row must carry a LetterBox
                // value and a timestamp. TotalCount is a 16-bit integer, holding at most 32767.
                Database.AddTable("Report_LetterCount",
                    new Column("Id", DbType.String, ColumnProperty.NotNull),
                    new Column("LetterBox", DbType.String, ColumnProperty.NotNull),
                    new Column("TotalCount", DbType.Int16, ColumnProperty.Null),
                    new Column("OldestLetter", DbType.DateTime, ColumnProperty.Null),
                    new Column("OnDateTime", DbType.DateTime, ColumnProperty.NotNull)
                    );
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // Only the primary key is added; unlike the other tables created here, no
                // secondary index is built.
                Database.AddPrimaryKey("PK_Report_LetterCount", "Report_LetterCount", "Id");
            }));
        }

        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.RemoveTable("Report_LetterCount");
            }));
        }
    }
}
