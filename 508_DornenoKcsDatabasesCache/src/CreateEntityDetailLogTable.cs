/*
 * Creates the EntityDetailLog table and then its primary key on EntityDetailLogId, and Down drops
 * the table. The two Up steps run in order through ScriptExecuter.Try, because the key needs the
 * table. A row stores an object id, its source, a large block of object data and a user id.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20140626235301)]
    public class CreateEntityDetailLogTable : Migration
    {
        #region Public Methods

        /// <summary>
        /// Dropping the table removes all logged detail rows as well as the key.
        /// </summary>
        public override void Down()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                  {
                      Database.RemoveTable("EntityDetailLog");
                  });
        }

        public override void Up()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                  {
                      // ObjectData allows 8500 characters, far more than the other text columns,
                      // which give no explicit length. EntityDetailLogId is capped at 64 and is
                      // the only required column.
                      Database.AddTable(
                          "EntityDetailLog",
                          new Column(
                              "EntityDetailLogId",
                              DbType.String,
                              64,
                              ColumnProperty.NotNull),
                          new Column(
                              "ObjectId",
                              DbType.String,
                              ColumnProperty.Null),
                          new Column(
                              "ObjectSource",
                              DbType.String,
                              ColumnProperty.Null),
                          new Column(
                              "ObjectData",
                              DbType.String,
                              8500,
                              ColumnProperty.Null),
                          new Column(
                              "UserId",
                              DbType.String,
                              ColumnProperty.Null));
                  });

            ScriptExecuter.Try(
                delegate
                  {
                      // Added after the table exists. The NOT NULL key column makes each
                      // EntityDetailLogId unique and always present.
                      Database.AddPrimaryKey("PK_EntityDetailLog", "EntityDetailLog", "EntityDetailLogId");
                  });
        }

        #endregion
    }
}
