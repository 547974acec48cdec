/*
 * Creates the ChatHistory table with string ids, message text up to 3500 characters, optional user
 * id and name, a required timestamp and a required Int16 ReplyBy, then adds its primary key and
 * three indexes; Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <summary>
    /// Its version is above CreateChatTable's, so Chat is created first; no foreign key ties ChatId
    /// to Chat.
    /// </summary>
    [Migration(20180316162500)]
	public class CreateChatHistoryTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("ChatHistory"));
        }
        
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("ChatHistory", 
                new Column("ChatHistoryId", DbType.String, 128, ColumnProperty.NotNull),
                new Column("ChatId", DbType.String, 128, ColumnProperty.NotNull),
                new Column("Message", DbType.String, 3500, ColumnProperty.Null),
                new Column("UserId", DbType.String, 128, ColumnProperty.Null),
                new Column("UserName", DbType.String, 128, ColumnProperty.Null),
                new Column("MessageDateTime", DbType.DateTime, ColumnProperty.NotNull),
                new Column("ReplyBy", DbType.Int16, ColumnProperty.NotNull)
			));
            
            // The primary key is added as its own step after AddTable, so it needs the table from
            // the previous call.
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_ChatHistory", "ChatHistory", "ChatHistoryId"));
            // Each index is raw SQL sent to the current provider in its own call, one per column:
            // ChatId, ReplyBy, UserId.
            ScriptExecuter.Try(() => Database.ExecuteNonQuery("Create Index IDX_CTH_ChatId On ChatHistory(ChatId)"));
            ScriptExecuter.Try(() => Database.ExecuteNonQuery("Create Index IDX_CTH_ReplyBy On ChatHistory(ReplyBy)"));
            ScriptExecuter.Try(() => Database.ExecuteNonQuery("Create Index IDX_CTH_UserId On ChatHistory(UserId)"));
        }
    }
}
