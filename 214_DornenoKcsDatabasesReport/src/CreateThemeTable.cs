/*
 * Creates Report_Themepage with the same column layout as Report_Product, except that ThemepageId
 * takes the place of ProductId. It then adds a primary key on Id and indexes on UserId and
 * ThemepageId, and Down drops the table.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20170516192000)]
    public class CreateThemeTable : Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                // Removing the table discards its data along with the key and both indexes, and Up
                // recreates the structure empty.
                Database.RemoveTable("Report_Themepage");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            // Each of the four steps runs in its own ScriptExecuter.Try. If AddTable throws, that
            // exception is swallowed, and the key and index steps that follow then fail against
            // the missing table, also silently.
            ScriptExecuter.Try(() =>
            {
                Database.AddTable("Report_Themepage",
                    new Column("Id", DbType.String, ColumnProperty.NotNull),
                    new Column("ThemepageId", DbType.String, ColumnProperty.Null),
                    new Column("Detail", DbType.String, ColumnProperty.Null),
                    new Column("ObjectSource", DbType.String, ColumnProperty.Null),
                    new Column("Count", DbType.Int32, ColumnProperty.Null),
                    new Column("UserId", DbType.String, ColumnProperty.Null),
                    new Column("ViewedDate", DbType.DateTime, ColumnProperty.Null)
                );
            });

            ScriptExecuter.Try(() =>
            {
                Database.AddPrimaryKey("PK_Report_Themepage", "Report_Themepage", "Id");
            });

            ScriptExecuter.Try(() =>
            {
                Database.ExecuteNonQuery("Create Index IDX_Report_TP_UserId On Report_Themepage(UserId)");
            });
            ScriptExecuter.Try(() =>
            {
                Database.ExecuteNonQuery("Create Index IDX_Report_TP_ThemepageId On Report_Themepage(ThemepageId)");
            });
        }
    }
}
