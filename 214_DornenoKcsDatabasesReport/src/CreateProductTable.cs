/*
 * Creates Report_Product with a non-null string Id and six nullable columns, then adds a primary
 * key on Id and separate indexes on UserId and ProductId; Down drops the whole table. The steps
 * must run in this order because the key and indexes refer to the table. Each step sits in its own
 * ScriptExecuter.Try, so if AddTable throws, the later steps also fail silently and do not stop
 * Up.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20150327192000)]
    public class CreateProductTable : Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                // Dropping the table also drops its primary key and both indexes, so Down needs no
                // separate steps for them.
                Database.RemoveTable("Report_Product");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.AddTable("Report_Product",
                    new Column("Id", DbType.String, ColumnProperty.NotNull),
                    new Column("ProductId", DbType.String, ColumnProperty.Null),
                    new Column("Detail", DbType.String, ColumnProperty.Null),
                    new Column("ObjectSource", DbType.String, ColumnProperty.Null),
                    new Column("Count", DbType.Int32, ColumnProperty.Null),
                    new Column("UserId", DbType.String, ColumnProperty.Null),
                    new Column("ViewedDate", DbType.DateTime, ColumnProperty.Null)
                );
            });

            // The key column Id is declared NotNull in AddTable, as a primary key on it requires.
            ScriptExecuter.Try(() =>
            {
                Database.AddPrimaryKey("PK_Report_Product", "Report_Product", "Id");
            });

            ScriptExecuter.Try(() =>
            {
                // The indexes are created with raw SQL, and the same statement text goes to
                // whichever database provider is configured.
                Database.ExecuteNonQuery("Create Index IDX_Report_Product_UserId On Report_Product(UserId)");
            });
            ScriptExecuter.Try(() =>
            {
                Database.ExecuteNonQuery("Create Index IDX_Report_Product_ProductId On Report_Product(ProductId)");
            });
        }
    }
}
