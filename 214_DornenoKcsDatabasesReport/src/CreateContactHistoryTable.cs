/*
 * Creates Report_ContactHistory, the table that most of the column-adding migrations extend, and
 * drops it on rollback. Up adds the table with ten columns, then a primary key on Id, then indexes
 * on CreatedById and ContactHistoryId as raw SQL. Each step is given to ScriptExecuter.Try on its
 * own, after the report logger is assigned.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20150327194000)]
    public class CreateContactHistoryTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // This removes the table together with its key and indexes, and any columns later
                // migrations added go with it.
                Database.RemoveTable("Report_ContactHistory");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // Question and Answer get length 8500, the other string columns use the migrator's
                // default length, and the type, source and handle fields are Int16.
                Database.AddTable(
                    "Report_ContactHistory",
                    new Migrator.Framework.Column("Id", DbType.String, Migrator.Framework.ColumnProperty.NotNull),
                    new Migrator.Framework.Column("ContactHistoryId", DbType.String, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("ContactType", DbType.Int16, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("ContactSource", DbType.Int16, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("StartDate", DbType.DateTime, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("EndDate", DbType.DateTime, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("Question", DbType.String, 8500, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("Answer", DbType.String, 8500, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("HandleType", DbType.Int16, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("CreatedById", DbType.String, Migrator.Framework.ColumnProperty.Null)
                    );
            });

            ScriptExecuter.Try(delegate ()
            {
                // Id is NOT NULL in the table definition above, as a primary key column must be.
                Database.AddPrimaryKey("PK_Report_ContactHistory", "Report_ContactHistory", "Id");
            });
            // The index statements run after the key, and both depend on the table from the first
            // step.
            ScriptExecuter.Try(delegate ()
            {
                Database.ExecuteNonQuery("Create Index IDX_Rpt_CH_CreatedById On Report_ContactHistory(CreatedById)");
            });

            ScriptExecuter.Try(delegate ()
            {
                Database.ExecuteNonQuery("Create Index IDX_Rpt_CH_ContactHistoryId On Report_ContactHistory(ContactHistoryId)");
            });
        }
    }
}
