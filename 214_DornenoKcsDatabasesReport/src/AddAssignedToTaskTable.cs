/*
 * Adds two nullable columns to Report_TaskHandler in Up, AssignedToId as a string and
 * AssignedToType as a 16-bit integer, and drops them in Down. Each column change runs in its own
 * ScriptExecuter.Try, so an exception from one is discarded and the other is still attempted.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Report
{
    /// <summary>
    /// The attribute number is the migration version that orders this step among the others.
    /// </summary>
    [Migration(20220725140500)]
    public class AddAssignedToTaskTable : Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.RemoveColumn("Report_TaskHandler", "AssignedToId");
            });
            ScriptExecuter.Try(() =>
            {
                Database.RemoveColumn("Report_TaskHandler", "AssignedToType");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.AddColumn("Report_TaskHandler", "AssignedToId", DbType.String, ColumnProperty.Null);
            });
            ScriptExecuter.Try(() =>
            {
                Database.AddColumn("Report_TaskHandler", "AssignedToType", DbType.Int16, ColumnProperty.Null);
            });
        }
    }
}
