/*
 * Adds a ReceivedInboxCount number column to Report_EmailCount on upgrade, after setting the
 * report logger, as one ScriptExecuter.Try step.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20201228150500)]
    public class AddReceivedInboxCountTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // It is Int16, so values above 32767 do not fit, and it is nullable for existing
                // rows.
                Database.AddColumn("Report_EmailCount", "ReceivedInboxCount", DbType.Int16, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
