/*
 * Adds a nullable DateTime column named CalledId to Report_Phone in one step. Its version number
 * sorts after ModifyPhoneTable, so it extends the table that migration reshaped.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20190823153000)]
    public class AddCalledIdToPhoneTable : Migration
    {
        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.AddColumn("Report_Phone", "CalledId", DbType.DateTime, ColumnProperty.Null);
            }));
        }

        public override void Down()
        {
        }
    }
}
