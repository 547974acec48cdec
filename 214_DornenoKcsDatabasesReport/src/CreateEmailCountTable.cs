/*
 * Creates Report_EmailCount, which holds counts per Mailbox with an OnDateTime timestamp, and
 * drops it on rollback. Up adds the table and then a primary key on Id as a separate
 * ScriptExecuter.Try step, after setting the report logger. Unlike the other tables created here,
 * it gets no extra index.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20190426152500)]
    public class CreateEmailCountTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // Dropping the table also drops its primary key and any count columns later
                // migrations added.
                Database.RemoveTable("Report_EmailCount");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                Database.AddTable(
                    "Report_EmailCount",
                    new Migrator.Framework.Column("Id", DbType.String, Migrator.Framework.ColumnProperty.NotNull),
                    new Migrator.Framework.Column("Mailbox", DbType.String, Migrator.Framework.ColumnProperty.NotNull),
                    new Migrator.Framework.Column("TotalCount", DbType.Int16, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("InboxCount", DbType.Int16, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("ArchiveCount", DbType.Int16, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("SentEmailCount", DbType.Int16, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("DeleteCount", DbType.Int16, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("CallbackCount", DbType.Int16, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("OldestEmail", DbType.DateTime, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("OnDateTime", DbType.DateTime, Migrator.Framework.ColumnProperty.NotNull)
                    );
            });

            ScriptExecuter.Try(delegate ()
            {
                // This needs the table from the step above and its NOT NULL Id column.
                Database.AddPrimaryKey("PK_Report_EmailCount", "Report_EmailCount", "Id");
            });
        }
    }
}
