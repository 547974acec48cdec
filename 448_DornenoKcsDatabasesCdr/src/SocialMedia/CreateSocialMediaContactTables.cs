using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.SocialMedia
{
    /// <summary>
    /// The social media contacts (a conversation or post being handled), their message history
    /// and the stored WhatsApp messages, which the social media connectors keep in the Cdr.
    /// </summary>
    [Migration(20230901100000)]
    public class CreateSocialMediaContactTables : Migration
    {
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                Database.AddTable("SocialMediaContact",
                    new Column("SocialMediaContactId", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("MessageId", DbType.String, 255, ColumnProperty.Null),
                    new Column("MessageParentId", DbType.String, 255, ColumnProperty.Null),
                    new Column("Type", DbType.Int16, ColumnProperty.NotNull),
                    new Column("HandlerId", DbType.String, 64, ColumnProperty.Null),
                    new Column("UserId", DbType.String, 255, ColumnProperty.Null),
                    new Column("IsPrivate", DbType.Boolean, ColumnProperty.NotNull),
                    new Column("UserMobileNumber", DbType.String, 64, ColumnProperty.Null),
                    new Column("UserEmailAddress", DbType.String, 255, ColumnProperty.Null),
                    new Column("UserName", DbType.String, 255, ColumnProperty.Null),
                    new Column("CurrentStatus", DbType.Int16, ColumnProperty.NotNull),
                    new Column("StartDate", DbType.DateTime, ColumnProperty.NotNull),
                    new Column("EndDate", DbType.DateTime, ColumnProperty.Null),
                    new Column("Memo", DbType.String, 8000, ColumnProperty.Null));
            });

            ScriptExecuter.Try(() =>
            {
                Database.AddTable("SocialMediaContactHistory",
                    new Column("SocialMediaContactHistoryId", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("SocialMediaContactId", DbType.String, 32, ColumnProperty.Null),
                    new Column("Message", DbType.String, 8000, ColumnProperty.Null),
                    new Column("MessageId", DbType.String, 255, ColumnProperty.Null),
                    new Column("UserId", DbType.String, 255, ColumnProperty.Null),
                    new Column("UserName", DbType.String, 255, ColumnProperty.Null),
                    new Column("MessageDateTime", DbType.DateTime, ColumnProperty.NotNull),
                    new Column("ReplyBy", DbType.Int16, ColumnProperty.NotNull),
                    new Column("IsReplyBySystem", DbType.Boolean, ColumnProperty.NotNull),
                    new Column("MediaType", DbType.Int16, ColumnProperty.NotNull),
                    new Column("MediaData", DbType.String, 8000, ColumnProperty.Null),
                    new Column("ParentCommentId", DbType.String, 255, ColumnProperty.Null));
            });

            ScriptExecuter.Try(() =>
            {
                Database.AddTable("WhatsAppMessage",
                    new Column("WhatsAppMessageId", DbType.String, 255, ColumnProperty.NotNull),
                    new Column("Body", DbType.String, 8000, ColumnProperty.Null),
                    new Column("MediaUrl", DbType.String, 2000, ColumnProperty.Null),
                    new Column("MediaTitle", DbType.String, 255, ColumnProperty.Null),
                    new Column("FromMe", DbType.Boolean, ColumnProperty.NotNull),
                    new Column("Author", DbType.String, 255, ColumnProperty.Null),
                    new Column("Time", DbType.DateTime, ColumnProperty.NotNull),
                    new Column("ChatId", DbType.String, 255, ColumnProperty.Null),
                    new Column("ParentMessageId", DbType.String, 255, ColumnProperty.Null),
                    new Column("Type", DbType.String, 64, ColumnProperty.Null),
                    new Column("SenderName", DbType.String, 255, ColumnProperty.Null),
                    new Column("SourceId", DbType.String, 255, ColumnProperty.Null));
            });

            foreach (var table in new[] { "SocialMediaContact", "SocialMediaContactHistory", "WhatsAppMessage" })
            {
                ScriptExecuter.Try(() =>
                {
                    Database.AddPrimaryKey("PK_" + table, table, table + "Id");
                });
            }
        }

        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveTable("WhatsAppMessage"));
            ScriptExecuter.Try(() => Database.RemoveTable("SocialMediaContactHistory"));
            ScriptExecuter.Try(() => Database.RemoveTable("SocialMediaContact"));
        }
    }
}
