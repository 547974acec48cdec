using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.Task
{
    /// <summary>
    /// Creates the Task and TaskReminder tables of the tasks store (151), which no other migration
    /// creates.
    /// </summary>
    [Migration(20160101000000)]
    public class CreateTaskTables : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("TaskReminderRun"));
            ScriptExecuter.Try(() => Database.RemoveTable("TaskReminderDetail"));
            ScriptExecuter.Try(() => Database.RemoveTable("TaskReminder"));
            ScriptExecuter.Try(() => Database.RemoveTable("Task"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("Task",
                new Column("TaskId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("TaskType", DbType.Int32, ColumnProperty.Null),
                new Column("SubTaskType", DbType.Int32, ColumnProperty.Null),
                new Column("CreatedDate", DbType.DateTime, ColumnProperty.Null),
                new Column("CreatedBy", DbType.String, 64, ColumnProperty.Null),
                new Column("MainEntityId", DbType.String, 255, ColumnProperty.Null),
                new Column("MainEntityType", DbType.Int32, ColumnProperty.Null),
                new Column("MainEntitySource", DbType.String, 255, ColumnProperty.Null),
                new Column("RequiredCallbackDate", DbType.DateTime, ColumnProperty.Null),
                new Column("CallBetweenStartDate", DbType.DateTime, ColumnProperty.Null),
                new Column("CallBetweenEndDate", DbType.DateTime, ColumnProperty.Null),
                new Column("ReasonForForward", DbType.String, 8500, ColumnProperty.Null),
                new Column("Priority", DbType.Int32, ColumnProperty.Null),
                new Column("CustomerQuestion", DbType.String, 8500, ColumnProperty.Null),
                new Column("Result", DbType.String, 8500, ColumnProperty.Null),
                new Column("ResultFreeText", DbType.String, 8500, ColumnProperty.Null),
                new Column("CallbackAttemptCount", DbType.Int32, ColumnProperty.Null),
                new Column("CallbackAttemptDate", DbType.DateTime, ColumnProperty.Null),
                new Column("CurrentStatus", DbType.Int32, ColumnProperty.Null),
                new Column("ContactPerson", DbType.String, 255, ColumnProperty.Null),
                new Column("OrganizationName", DbType.String, 255, ColumnProperty.Null),
                new Column("ContactPhoneNumber", DbType.String, 255, ColumnProperty.Null),
                new Column("ContactAddress", DbType.String, 1000, ColumnProperty.Null),
                new Column("ContactEmail", DbType.String, 255, ColumnProperty.Null),
                new Column("CreateTaskAction", DbType.Int32, ColumnProperty.Null),
                new Column("ReferenceNumber", DbType.Int32, ColumnProperty.Null),
                new Column("CaseNumber", DbType.String, 255, ColumnProperty.Null),
                new Column("LockedBy", DbType.String, 64, ColumnProperty.Null),
                new Column("PublishTo", DbType.Int32, ColumnProperty.Null),
                new Column("LookingBy", DbType.String, 64, ColumnProperty.Null),
                new Column("Tags", DbType.String, 8500, ColumnProperty.Null),
                new Column("IsConfidential", DbType.Boolean, ColumnProperty.Null),
                new Column("RoleId", DbType.String, 64, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_Task", "Task", new string[] { "TaskId" }));
            ScriptExecuter.Try(() => Database.AddTable("TaskReminder",
                new Column("TaskReminderId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("TaskId", DbType.String, 32, ColumnProperty.Null),
                new Column("TaskReminderRunId", DbType.String, 32, ColumnProperty.Null),
                new Column("ReminderDate", DbType.DateTime, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_TaskReminder", "TaskReminder", new string[] { "TaskReminderId" }));
            ScriptExecuter.Try(() => Database.AddTable("TaskReminderDetail",
                new Column("TaskReminderDetailId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("TaskReminderId", DbType.String, 32, ColumnProperty.Null),
                new Column("HandlerId", DbType.String, 64, ColumnProperty.Null),
                new Column("Status", DbType.Boolean, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_TaskReminderDetail", "TaskReminderDetail", new string[] { "TaskReminderDetailId" }));
            ScriptExecuter.Try(() => Database.AddTable("TaskReminderRun",
                new Column("TaskReminderRunId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("RunDate", DbType.DateTime, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_TaskReminderRun", "TaskReminderRun", new string[] { "TaskReminderRunId" }));
        }
    }

    /// <summary>
    /// Adds the TaskRelatedEntity columns that the tasks store's related entities carry.
    /// </summary>
    [Migration(20230808104600)]
    public class AddTaskRelatedEntityColumns : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("TaskRelatedEntity", "TaskHistoryId"));
            ScriptExecuter.Try(() => Database.RemoveColumn("TaskRelatedEntity", "EntityTitle"));
            ScriptExecuter.Try(() => Database.RemoveColumn("TaskRelatedEntity", "ObjectSource"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("TaskRelatedEntity", new Column("TaskHistoryId", DbType.String, 32, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database.AddColumn("TaskRelatedEntity", new Column("EntityTitle", DbType.String, 1000, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database.AddColumn("TaskRelatedEntity", new Column("ObjectSource", DbType.String, 255, ColumnProperty.Null)));
        }
    }
}
