/*
 * Adds two nullable string columns, ManagerId and ManagerName, to Report_Employee, which
 * CreateEmployeeTable builds at a lower version number.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20181009150500)]
    public class AddManagerIdFieldToEmployeeTable : Migration
    {
        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.AddColumn("Report_Employee", "ManagerId", DbType.String, ColumnProperty.Null);
            }));

	    // Each column goes through its own ScriptExecuter.Try call, so this second addition is a
	    // separate step from the first rather than part of one batch.
	    ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.AddColumn("Report_Employee", "ManagerName", DbType.String, ColumnProperty.Null);
            }));
        }

        public override void Down()
        {
        }
    }
}
