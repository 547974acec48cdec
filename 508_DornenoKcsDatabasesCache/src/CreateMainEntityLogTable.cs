/*
 * Creates the MainEntityLog table and then its primary key on MainEntityLogId, and Down drops the
 * table. Each row records an object, who acted on it, their department, a weight and a timestamp.
 * A row can also name an EntityDetailLogId. AddRoleIdFieldToMainEntityLogTable, with a higher
 * version, later adds a RoleId column to this table.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20140626235302)]
    public class CreateMainEntityLogTable : Migration
    {
        #region Public Methods

        /// <summary>
        /// Removing the table discards all log rows and the primary key.
        /// </summary>
        public override void Down()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                  {
                      Database.RemoveTable("MainEntityLog");
                  });
        }

        public override void Up()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                  {
                      // EntityDetailLogId has length 64, the same as the key of EntityDetailLog,
                      // so any key from that table fits. ObjectId allows 256 characters, while
                      // UserId and DepartmentId allow 64. UserType and Weight are Int16, in the
                      // range -32768 to 32767. Only MainEntityLogId is NOT NULL, so every other
                      // value may be omitted on insert.
                      Database.AddTable(
                          "MainEntityLog",
                          new Column(
                              "MainEntityLogId",
                              DbType.String,
                              64,
                              ColumnProperty.NotNull),
                          new Column(
                              "EntityDetailLogId",
                              DbType.String,
                              64,
                              ColumnProperty.Null),
                          new Column(
                              "ObjectId",
                              DbType.String,
                              256,
                              ColumnProperty.Null),
                          new Column(
                              "ObjectType",
                              DbType.String,
                              ColumnProperty.Null),
                          new Column(
                              "ObjectSource",
                              DbType.String,
                              ColumnProperty.Null),
                          new Column(
                              "UserId",
                              DbType.String,
                              64,
                              ColumnProperty.Null),
                          new Column(
                              "UserType",
                              DbType.Int16,
                              ColumnProperty.Null),
                          new Column(
                              "DepartmentId",
                              DbType.String,
                              64,
                              ColumnProperty.Null),
                          new Column(
                              "Weight",
                              DbType.Int16,
                              ColumnProperty.Null),
                          new Column(
                              "OnDateTime",
                              DbType.DateTime,
                              ColumnProperty.Null));
                  });

            ScriptExecuter.Try(
                delegate
                  {
                      // Must follow AddTable, because the key is built on the MainEntityLogId
                      // column it creates.
                      Database.AddPrimaryKey("PK_MainEntityLog", "MainEntityLog", "MainEntityLogId");
                  });
        }

        #endregion
    }
}
