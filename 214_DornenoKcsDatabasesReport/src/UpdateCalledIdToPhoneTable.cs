/*
 * In Up, changes the CalledId column of Report_Phone to a 50-character string, with a separate
 * step for each database type. The MySql and SqlServer providers, selected through the Database
 * indexer, use ChangeColumn, while Oracle gets a raw ALTER TABLE ... MODIFY to NVARCHAR2(50).
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20200407153000)]
    public class UpdateCalledIdToPhoneTable : Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.ChangeColumn("Report_Phone",new Column("CalledId", DbType.DateTime, ColumnProperty.Null));
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            // Each provider step has its own Try, so a statement that fails on one database does
            // not stop the others from being attempted.
            ScriptExecuter.Try(() =>
            {
                Database["MySql"].ChangeColumn("Report_Phone", new Column("CalledId", DbType.String,50));
            });

            ScriptExecuter.Try(() =>
            {
                Database["SqlServer"].ChangeColumn("Report_Phone", new Column("CalledId", DbType.String,50));
            });

            ScriptExecuter.Try(() =>
            {
                Database["Oracle"].ExecuteNonQuery("ALTER TABLE Report_Phone MODIFY CalledId NVARCHAR2(50)");
            });
        }
    }
}
