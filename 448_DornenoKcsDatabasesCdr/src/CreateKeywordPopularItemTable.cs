/*
 * Creates the KeywordPopularItem table with a 32-character string key and adds its primary key;
 * Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20140530175500)]
    public class CreateKeywordPopularItemTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.RemoveTable("KeywordPopularItem"))
            );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Only KeywordPopularItemId and the Int16 ContentType are NOT NULL. Keyword, the
            // entity fields, DisplayName and the creation fields may be null, so a row needs only
            // an id and a content type.
            ScriptExecuter.Try((() =>
                Database.AddTable("KeywordPopularItem",
                new Column("KeywordPopularItemId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("Keyword", DbType.String, ColumnProperty.Null),
                new Column("EntityId", DbType.String, ColumnProperty.Null),
                new Column("EntitySource", DbType.String, ColumnProperty.Null),
                new Column("DisplayName", DbType.String, ColumnProperty.Null),
                new Column("ContentType", DbType.Int16, ColumnProperty.NotNull),
                new Column("CreatedBy", DbType.String, ColumnProperty.Null),
                new Column("CreatedDate", DbType.DateTime, ColumnProperty.Null)))
            );
            // Runs after AddTable, because the constraint needs the table to exist. The constraint
            // is named PK_KeywordPopularItemId, not after the table as the other key names are.
            ScriptExecuter.Try((() =>
                Database.AddPrimaryKey("PK_KeywordPopularItemId", "KeywordPopularItem", "KeywordPopularItemId"))
            );
        }
    }
}
