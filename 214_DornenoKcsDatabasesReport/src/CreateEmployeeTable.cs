/*
 * Creates Report_Employee and then adds its primary key on Id; Down drops the table.
 * AddManagerIdFieldToEmployeeTable, at a higher version number, later extends this table with
 * ManagerId and ManagerName.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20150803171000)]
    public class CreateEmployeeTable : Migration
    {
        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // Id, LogonUserName and Surname are capped at 256 characters, and Prefix and
                // Initials at 32. The other string columns give no size, so they take the
                // provider's default length for DbType.String.
                Database.AddTable("Report_Employee",
                    new Column("Id", DbType.String, 256, ColumnProperty.NotNull),
                    new Column("LogonUserName", DbType.String, 256, ColumnProperty.Null),
                    new Column("FirstName", DbType.String, ColumnProperty.Null),
                    new Column("Surname", DbType.String, 256, ColumnProperty.Null),
                    new Column("Prefix", DbType.String, 32, ColumnProperty.Null),
                    new Column("Initials", DbType.String, 32, ColumnProperty.Null),
                    new Column("ClusterAbbr", DbType.String, ColumnProperty.Null),
                    new Column("ClusterName", DbType.String, ColumnProperty.Null),
                    new Column("EmailAddress", DbType.String, ColumnProperty.Null),
                    new Column("Location", DbType.String, ColumnProperty.Null),
                    new Column("DepartmentId", DbType.String, ColumnProperty.Null),
                    new Column("DepartmentName", DbType.String, ColumnProperty.Null),
                    new Column("ObjectSource", DbType.String, ColumnProperty.Null));
            }));
            // The key is a separate step after the table so that it names an existing column; the
            // NotNull on Id is what permits it.
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.AddPrimaryKey("PK_Report_Employee", "Report_Employee", "Id");
            }));
        }

        public override void Down()
        {
            // Down sets the logger just as Up does, since each direction starts without relying on
            // the other having run.
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.RemoveTable("Report_Employee");
            }));
        }
    }
}
