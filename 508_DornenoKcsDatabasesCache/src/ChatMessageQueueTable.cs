/*
 * Creates the ChatMessageQueue table and drops it on Down. Up builds the table in one script and
 * adds the primary key on ChatMessageQueueId in a second, after pointing the database logger at
 * the shared cache logger. RestructureFieldsToChatMessageQueueTable later removes Message and
 * SessionId, renames the two time columns and widens AssignedHandlerId.
 */
namespace Dorneno.Kcs.Databases.Cache
{
    using System.Data;
    using Logger;
    using Migrator.Framework;

    [Migration(20190304161500)]
    public class ChatMessageQueueTable : Migration
    {
        public override void Down()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;
            ScriptExecuter.Try(new ExecuteScript(() => this.Database.RemoveTable("ChatMessageQueue")));
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;
            ScriptExecuter.Try(new ExecuteScript(() =>
            {
                // The id, connection, session, start time, message and user name columns are
                // NotNull, so every queued row must supply them. The handler, pickup time, attempt
                // count, contact details and status may stay empty.
                this.Database.AddTable(
                    "ChatMessageQueue",
                    new Column("ChatMessageQueueId", DbType.String, 128, ColumnProperty.NotNull),
                    new Column("UserConnectionId", DbType.String, 128, ColumnProperty.NotNull),
                    new Column("SessionId", DbType.String, 128, ColumnProperty.NotNull),
                    new Column("AssignedHandlerId", DbType.String, 128, ColumnProperty.Null),
                    new Column("FailedAttemptCount", DbType.Int16, ColumnProperty.Null),
                    new Column("MessageStartTime", DbType.DateTime, ColumnProperty.NotNull),
                    new Column("MessagePickupTime", DbType.DateTime, ColumnProperty.Null),
                    new Column("Message", DbType.String, 8500, ColumnProperty.NotNull),
                    new Column("UserName", DbType.String, ColumnProperty.NotNull),
                    new Column("UserContactNumber", DbType.String, ColumnProperty.Null),
                    new Column("UserEmailAddress", DbType.String, ColumnProperty.Null),
                    new Column("QueueStatus", DbType.Int16, ColumnProperty.Null)
                    );
            }));

            // Runs after the table script so that the key column exists.
            ScriptExecuter.Try(new ExecuteScript(() => this.Database.AddPrimaryKey("PK_ChatMessageQueueId", "ChatMessageQueue", new[] { "ChatMessageQueueId" })));
        }
    }
}
