/*
 * Adds four forwarding columns to Report_ContactHistory in order: ForwardedToType, ForwardedTo,
 * HandledOnBehalfType and HandledOnBehalf. Each numeric type column is filled with 0 right after
 * it is added, and every step goes to ScriptExecuter.Try on its own.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20221117174500)]
    public class AddForwardedToFieldToContactMomentTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                Database.AddColumn("Report_ContactHistory", "ForwardedToType", DbType.Int16, Migrator.Framework.ColumnProperty.Null);
            });

            ScriptExecuter.Try(delegate ()
            {
                // This runs after the column exists and has no condition, so every row present at
                // migration time gets 0; rows inserted later without a value still get NULL, since
                // the column has no default.
                Database.Update("Report_ContactHistory", new[] { "ForwardedToType" }, new[] { "0" });
            });

            ScriptExecuter.Try(delegate ()
            {
                Database.AddColumn("Report_ContactHistory", "ForwardedTo", DbType.String, Migrator.Framework.ColumnProperty.Null);
            });

            ScriptExecuter.Try(delegate ()
            {
                Database.AddColumn("Report_ContactHistory", "HandledOnBehalfType", DbType.Int16, Migrator.Framework.ColumnProperty.Null);
            });

            ScriptExecuter.Try(delegate ()
            {
                // This backfill works like the ForwardedToType one and must follow the AddColumn
                // just above it.
                Database.Update("Report_ContactHistory", new[] { "HandledOnBehalfType" }, new[] { "0" });
            });

            ScriptExecuter.Try(delegate ()
            {
                Database.AddColumn("Report_ContactHistory", "HandledOnBehalf", DbType.String, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
