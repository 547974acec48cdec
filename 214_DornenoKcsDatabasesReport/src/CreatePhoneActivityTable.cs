/*
 * Creates Report_PhoneActivity with a primary key on Id and an index on PhoneId; Down drops the
 * table. Its version number sorts just after ModifyPhoneTable, so it runs once Report_Phone has
 * been reshaped.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20190621212500)]
    public class CreatePhoneActivityTable : Migration
    {
        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // PhoneId is NotNull, so every activity row names a phone. Action is a 16-bit
                // integer and ActionData is free text, and both are optional.
                Database.AddTable("Report_PhoneActivity",
                    new Column("Id", DbType.String, ColumnProperty.NotNull),
                    new Column("PhoneId", DbType.String, ColumnProperty.NotNull),
                    new Column("Action", DbType.Int16, ColumnProperty.Null),
                    new Column("ActionTime", DbType.DateTime, ColumnProperty.Null),
                    new Column("ActionData", DbType.String, ColumnProperty.Null)
                    );
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.AddPrimaryKey("PK_Report_PhoneActivity", "Report_PhoneActivity", "Id");
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // The index on PhoneId is created after the key, by plain SQL, so rows for one
                // phone can be found without reading the whole table.
                Database.ExecuteNonQuery("Create Index IDX_Rpt_Phn_PhnActId On Report_PhoneActivity(PhoneId)");
            }));
        }

        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.RemoveTable("Report_PhoneActivity");
            }));
        }
    }
}
