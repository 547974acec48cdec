/*
 * Reshapes ChatMessageQueue. It drops Message and SessionId, renames MessageStartTime to
 * OnDateTime and MessagePickupTime to AssignedDateTime, and widens AssignedHandlerId from 128 to
 * 1000 characters. Each change is its own ScriptExecuter.Try call, and Down is empty.
 */
namespace Dorneno.Kcs.Databases.Cache
{
    using System.Data;

    using Logger;

    using Migrator.Framework;

    [Migration(20210313221500)]
    public class RestructureFieldsToChatMessageQueueTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;
            ScriptExecuter.Try(new ExecuteScript(() => this.Database.RemoveColumn("ChatMessageQueue", "Message")));
            ScriptExecuter.Try(new ExecuteScript(() => this.Database.RemoveColumn("ChatMessageQueue", "SessionId")));
            ScriptExecuter.Try(new ExecuteScript(() => this.Database.RenameColumn("ChatMessageQueue", "MessageStartTime", "OnDateTime")));
            ScriptExecuter.Try(new ExecuteScript(() => this.Database.RenameColumn("ChatMessageQueue", "MessagePickupTime", "AssignedDateTime")));
            // Indexing Database by provider name makes the call apply only when that provider is
            // in use, so at most one of these three widening steps takes effect. Oracle gets raw
            // SQL with NVARCHAR2(1000).
            ScriptExecuter.Try(new ExecuteScript(() => this.Database["MySql"].ChangeColumn("ChatMessageQueue", new Column("AssignedHandlerId", DbType.String, 1000))));
            ScriptExecuter.Try(new ExecuteScript(() => this.Database["SqlServer"].ChangeColumn("ChatMessageQueue", new Column("AssignedHandlerId", DbType.String, 1000))));
            ScriptExecuter.Try(new ExecuteScript(() => this.Database["Oracle"].ExecuteNonQuery("ALTER TABLE ChatMessageQueue MODIFY AssignedHandlerId NVARCHAR2(1000)")));
        }
    }
}
