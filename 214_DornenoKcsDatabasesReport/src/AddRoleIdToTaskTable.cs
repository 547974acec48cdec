/*
 * Adds a nullable RoleId string column, limited to 64 characters, to Report_Task, and Down drops
 * it.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20220511140500)]
    public class AddRoleIdToTaskTable : Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.RemoveColumn("Report_Task", "RoleId");
            });
        }

        public override void Up()
        {
            // Both directions attach the shared cached report logger first, and it is the same
            // DatabaseLogger instance on every call.
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.AddColumn("Report_Task", "RoleId", DbType.String, 64, ColumnProperty.Null);
            });
        }
    }
}
