/*
 * Creates the TwitterDirectMessage table on Up, then adds its primary key on
 * TwitterDirectMessageId and an index on Id, and drops the table on Down. Every step is its own
 * ScriptExecuter.Try, so a failure in one is discarded and the following steps still run in order.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.SocialMedia
{
    [Migration(20200721104000)]
    public class CreateTwitterDirectMessageTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("TwitterDirectMessage");
            });
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                // TwitterDirectMessageId, up to 32 characters, is the key column. Id is a separate
                // NotNull string column and is the column the index below is built on.
                Database.AddTable("TwitterDirectMessage",
                     new Column("TwitterDirectMessageId", DbType.String, 32, ColumnProperty.NotNull),
                     new Column("Id", DbType.String, ColumnProperty.NotNull),
                     new Column("Type", DbType.String, ColumnProperty.NotNull),
                     new Column("CreatedTimeStamp", DbType.DateTime, ColumnProperty.NotNull),
                     new Column("SenderId", DbType.String, ColumnProperty.NotNull),
                     new Column("RecipientId", DbType.String, ColumnProperty.NotNull),
                     new Column("Text", DbType.String, 8500, ColumnProperty.Null),
                     new Column("SourceAppId", DbType.String, ColumnProperty.Null),
                     new Column("NextCursor", DbType.String, ColumnProperty.Null),
                     new Column("ScreenName", DbType.String, 256, ColumnProperty.NotNull),
                     new Column("ImageUrl", DbType.String, ColumnProperty.Null));
            });

            ScriptExecuter.Try(() =>
            {
                Database.AddPrimaryKey("PK_TwitterDirectMessage", "TwitterDirectMessage", "TwitterDirectMessageId");
            });

            ScriptExecuter.Try(() =>
            {
                // The index is created with raw SQL rather than a provider method and runs after
                // the table step. If this statement throws, Up still finishes because Try discards
                // the error.
                Database.ExecuteNonQuery("Create Index IDX_DM_Id On TwitterDirectMessage(Id)");
            });
        }
    }
}
