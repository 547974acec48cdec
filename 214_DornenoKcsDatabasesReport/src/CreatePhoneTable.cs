/*
 * Creates Report_Phone, then adds a primary key on Id and an index on SourceHandlerId, in that
 * order; Down drops the table. Later versions reshape it: RemoveIndexerSourceHandlerIdFromTable
 * drops this index, ModifyPhoneTable removes five columns and adds four, and
 * AddCalledIdToPhoneTable adds CalledId.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20150327192500)]
    public class CreatePhoneTable : Migration
    {
        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // Id and Extension are NotNull. CallStartDate, CallEndDate, SourceHandlerId,
                // TargetHandlerId and Action are the columns ModifyPhoneTable later removes.
                Database.AddTable("Report_Phone",
                    new Column("Id", DbType.String, ColumnProperty.NotNull),
                    new Column("Extension", DbType.String, ColumnProperty.NotNull),
                    new Column("CallerId", DbType.String, ColumnProperty.Null),
                    new Column("Action", DbType.Int16, ColumnProperty.Null),
                    new Column("CallStartDate", DbType.DateTime, ColumnProperty.Null),
                    new Column("CallEndDate", DbType.DateTime, ColumnProperty.Null),
                    new Column("SourceHandlerId", DbType.String, ColumnProperty.Null),
                    new Column("TargetHandlerId", DbType.String, ColumnProperty.Null)
                    );
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.AddPrimaryKey("PK_Report_Phone", "Report_Phone", "Id");
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // This index name is the one RemoveIndexerSourceHandlerIdFromTable drops first,
                // before SourceHandlerId itself is removed.
                Database.ExecuteNonQuery("Create Index IDX_Rpt_Phone_SourceHandlerId On Report_Phone(SourceHandlerId)");
            }));
        }

        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.RemoveTable("Report_Phone");
            }));
        }
    }
}
