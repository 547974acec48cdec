/*
 * Creates the CacheKeywordPopularItems table and then its primary key on Id, and Down drops the
 * table again. Up runs its two steps in order, each passed to ScriptExecuter.Try, because the key
 * can only be added once the table exists. Each row holds a keyword, an entity id with its source
 * and display name, a content type, who created it and when, and a count.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20140624162201)]
    public class CreateCacheKeywordPopularItemsTable : Migration
    {
        #region Public Methods

        /// <summary>
        /// Dropping the table discards its primary key and every stored row with it.
        /// </summary>
        public override void Down()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                  {
                      Database.RemoveTable("CacheKeywordPopularItems");
                  });
        }

        public override void Up()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                  {
                      // Only Id and ContentType are NOT NULL, so every other column may be left
                      // empty when a row is inserted. ContentType and Count are Int16 and hold at
                      // most 32767, so a count of 40000 would not fit. Id is capped at 32
                      // characters.
                      Database.AddTable(
                          "CacheKeywordPopularItems",
                          new Column(
                              "Id",
                              DbType.String,
                              32,
                              ColumnProperty.NotNull),
                          new Column(
                              "Keyword",
                              DbType.String,
                              ColumnProperty.Null),
                          new Column(
                              "EntityId",
                              DbType.String,
                              ColumnProperty.Null),
                          new Column(
                              "EntitySource",
                              DbType.String,
                              ColumnProperty.Null),
                          new Column(
                              "DisplayName",
                              DbType.String,
                              ColumnProperty.Null),
                          new Column(
                              "ContentType",
                              DbType.Int16,
                              ColumnProperty.NotNull),
                          new Column(
                              "CreatedBy",
                              DbType.String,
                              ColumnProperty.Null),
                          new Column(
                              "CreatedDate",
                              DbType.DateTime,
                              ColumnProperty.Null),
                          new Column(
                              "Count",
                              DbType.Int16,
                              ColumnProperty.Null));
                  });

            ScriptExecuter.Try(
                delegate
                  {
                      // Runs after AddTable because the key needs the Id column. Id was declared
                      // NOT NULL, which a primary key column requires.
                      Database.AddPrimaryKey("PK_CacheKeywordPopularId", "CacheKeywordPopularItems", "Id");
                  });
        }

        #endregion
    }
}
