/*
 * Creates Report_Task and then indexes TaskId; Down drops the table. The table has a string Id
 * primary key, task identity, type, status and creation fields, a Question column of up to 8500
 * characters, contact and main-entity fields, and a HandleDate. The steps run in order inside
 * separate ScriptExecuter.Try calls, so a failure in any one is discarded and the rest are still
 * attempted.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20150327193000)]
    public class CreateTaskTable : Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("Report_Task");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;
            ScriptExecuter.Try(() =>
            {
                // Every column except Id is nullable, so a row can be inserted with only an Id.
                // Question is the only column given an explicit length, and the other string
                // columns take whatever default size the provider uses for DbType.String.
                Database.AddTable("Report_Task",
                    new Column("Id", DbType.String, ColumnProperty.NotNull),
                    new Column("TaskId", DbType.String, ColumnProperty.Null),
                    new Column("TaskType", DbType.Int16, ColumnProperty.Null),
                    new Column("CreatedDate", DbType.DateTime, ColumnProperty.Null),
                    new Column("CreatedById", DbType.String, ColumnProperty.Null),
                    new Column("Question", DbType.String, 8500, ColumnProperty.Null),
                    new Column("CurrentStatus", DbType.Int16, ColumnProperty.Null),
                    new Column("ContactPerson", DbType.String, ColumnProperty.Null),
                    new Column("MainEntityId", DbType.String, ColumnProperty.Null),
                    new Column("MainEntityType", DbType.Int16, ColumnProperty.Null),
                    new Column("MainEntityDetail", DbType.String, ColumnProperty.Null),
                    new Column("HandleDate", DbType.DateTime, ColumnProperty.Null)
                );
            });

            ScriptExecuter.Try(() =>
            {
                Database.AddPrimaryKey("PK_Report_Task", "Report_Task", "Id");
            });

            ScriptExecuter.Try(() =>
            {
                // TaskId is the only indexed column; RequiredCallbackDate, Tags and RoleId are
                // added to this table by later migrations.
                Database.ExecuteNonQuery("Create Index IDX_Report_Task_TaskId On Report_Task(TaskId)");
            });
        }
    }
}
