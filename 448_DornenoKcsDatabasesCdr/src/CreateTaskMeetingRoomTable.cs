/*
 * Creates the TaskMeetingRoom table, which links a task to a room's name and email address, and
 * adds its primary key; Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20110722160000)]
    public class CreateTaskMeetingRoomTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.RemoveTable("TaskMeetingRoom"))
            );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // TaskId is 32 characters wide, like TaskHistory.TaskId. EmailAddress and RoomName are
            // NOT NULL and take the provider's default string length.
            ScriptExecuter.Try((() =>
                Database.AddTable("TaskMeetingRoom",
                new Column("TaskMeetingRoomId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("TaskId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("EmailAddress", DbType.String, ColumnProperty.NotNull),
                new Column("RoomName", DbType.String, ColumnProperty.NotNull)))
            );
            // Runs after AddTable so the table exists when the key is added.
            ScriptExecuter.Try((() =>
                Database.AddPrimaryKey("PK_TaskMeetingRoom", "TaskMeetingRoom", "TaskMeetingRoomId"))
            );
        }
    }
}
