/*
 * Adds a nullable DepartmentId string column of length 64 to Report_TaskHandler, and Down removes
 * it. In both directions, Database.Logger is set to the shared report logger before any statement
 * runs.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20230808104500)]
    public class AddDepartmentIdToTaskHandlerTable : Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.RemoveColumn("Report_TaskHandler", "DepartmentId");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.AddColumn("Report_TaskHandler", "DepartmentId", DbType.String, 64, ColumnProperty.Null);
            });
        }
    }
}
