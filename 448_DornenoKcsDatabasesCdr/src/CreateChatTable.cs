/*
 * Creates the Chat table keyed by ChatId, with required CurrentStatus and StartDate, optional
 * EndDate, handler id, message title and user contact fields, then adds the primary key and an
 * index on CurrentStatus; Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20180316161500)]
	public class CreateChatTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("Chat"));
        }
        
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // UserName, UserMobileNumber and UserEmailAddress pass no size, so their length is the
            // provider's default for DbType.String.
            ScriptExecuter.Try(() => Database.AddTable("Chat", 
                new Column("ChatId", DbType.String, 128, ColumnProperty.NotNull),
                new Column("CurrentStatus", DbType.Int16, ColumnProperty.NotNull),
                new Column("StartDate", DbType.DateTime, ColumnProperty.NotNull),
                new Column("EndDate", DbType.DateTime, ColumnProperty.Null),
                new Column("HandlerId", DbType.String, 128, ColumnProperty.Null),
                new Column("MessageTitle", DbType.String, 3500, ColumnProperty.Null),
                new Column("UserName", DbType.String, ColumnProperty.Null),
                new Column("UserMobileNumber", DbType.String, ColumnProperty.Null),
                new Column("UserEmailAddress", DbType.String, ColumnProperty.Null)
			));
            
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_Chat", "Chat", "ChatId"));
            // Migrations with higher versions add and later remove a UserId column and drop
            // MessageTitle from this table.
            ScriptExecuter.Try(() => Database.ExecuteNonQuery("Create Index IDX_CT_CurrentStatus On Chat(CurrentStatus)"));
        }
    }

}
