/*
 * Reshapes Report_Phone: it deletes all rows, removes five columns and adds four nullable ones,
 * each as a separate ordered step. Trace: of CreatePhoneTable's eight columns it keeps Id,
 * Extension and CallerId, then adds CallId, CallType, HandlerId and OnDateTime, for seven in all.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20190620192500)]
    public class ModifyPhoneTable : Migration
    {
        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // Rows are deleted first, so the table is empty when its columns change and no
                // existing row is left with nulls in the new columns.
                Database.ExecuteNonQuery("DELETE FROM Report_Phone");
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.RemoveColumn("Report_Phone", "TargetHandlerId");
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // SourceHandlerId can be removed only once its index is gone;
                // RemoveIndexerSourceHandlerIdFromTable, at a lower version number, drops that
                // index beforehand.
                Database.RemoveColumn("Report_Phone", "SourceHandlerId");
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.RemoveColumn("Report_Phone", "CallEndDate");
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.RemoveColumn("Report_Phone", "CallStartDate");
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.RemoveColumn("Report_Phone", "Action");
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.AddColumn("Report_Phone", "CallId", DbType.String, ColumnProperty.Null);
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.AddColumn("Report_Phone", "CallType", DbType.Int16, ColumnProperty.Null);
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                Database.AddColumn("Report_Phone", "HandlerId", DbType.String, ColumnProperty.Null);
            }));
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // CalledId is added later by AddCalledIdToPhoneTable, at a higher version number.
                Database.AddColumn("Report_Phone", "OnDateTime", DbType.DateTime, ColumnProperty.Null);
            }));
        }

        public override void Down()
        {

        }
    }
}
