/*
 * Creates Report_EmployeeStatus, holding an employee's status, channels, login times and phone
 * state, and drops it on rollback. Up builds the table, adds a primary key on Id, then creates
 * raw-SQL indexes on EmployeeId and LoggedInTime. Each step is passed to ScriptExecuter.Try
 * separately after the report logger is set.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20181121175000)]
    public class CreateEmployeeStatusTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // Dropping the table also drops its primary key and both indexes.
                Database.RemoveTable("Report_EmployeeStatus");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                Database.AddTable(
                    "Report_EmployeeStatus",
                    new Migrator.Framework.Column("Id", DbType.String, Migrator.Framework.ColumnProperty.NotNull),
                    new Migrator.Framework.Column("EmployeeId", DbType.String, Migrator.Framework.ColumnProperty.NotNull),
                    new Migrator.Framework.Column("CurrentStatus", DbType.Int16, Migrator.Framework.ColumnProperty.NotNull),
                    new Migrator.Framework.Column("CurrentStatusText", DbType.String, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("StatusChangeTime", DbType.DateTime, Migrator.Framework.ColumnProperty.NotNull),
                    new Migrator.Framework.Column("Channels", DbType.String, Migrator.Framework.ColumnProperty.NotNull),
                    new Migrator.Framework.Column("CurrentChannel", DbType.String, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("ChannelChangeTime", DbType.DateTime, Migrator.Framework.ColumnProperty.NotNull),
                    new Migrator.Framework.Column("LoggedInTime", DbType.DateTime, Migrator.Framework.ColumnProperty.NotNull),
                    new Migrator.Framework.Column("LoggedOutTime", DbType.DateTime, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("PhoneStatus", DbType.Int32, (object)"0"),
                    new Migrator.Framework.Column("PhoneAuxCode", DbType.String, 10, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("PhoneChangeTime", DbType.DateTime, Migrator.Framework.ColumnProperty.Null)
                    );
            });

            ScriptExecuter.Try(delegate ()
            {
                // The key must follow AddTable, and the indexes below come after it.
                Database.AddPrimaryKey("PK_Report_EmployeeStatus", "Report_EmployeeStatus", "Id");
            });

            //Index On Report_EmployeeStatus.EmployeeId
            ScriptExecuter.Try(delegate ()
            {
                Database.ExecuteNonQuery("Create Index IDX_Rpt_Emp_EAId On Report_EmployeeStatus(EmployeeId)");
            });

            //Index On Report_EmployeeStatus.LoggedInTime
            ScriptExecuter.Try(delegate ()
            {
                Database.ExecuteNonQuery("Create Index IDX_Rpt_Emp_LoggedInTime On Report_EmployeeStatus(LoggedInTime)");
            });
        }
    }
}
