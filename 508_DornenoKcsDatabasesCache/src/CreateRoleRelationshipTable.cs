/*
 * Creates the RoleRelationship table, which links a required RoleId to an optional UserId or
 * UserGroupId. It then adds the primary key and three foreign keys, to Role, Users and UserGroup.
 * The steps run in order, each through ScriptExecuter.Try, because the keys need the table. Its
 * version is one above CreateRoleTable's, so Role exists first.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20201221152502)]
    public class CreateRoleRelationshipTable : Migration
    {
        #region Public Methods

        public override void Down()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                {
                    Database.RemoveTable("RoleRelationship");
                });
        }

        public override void Up()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                {
                    // RoleRelationshipId allows 32 characters. RoleId, UserId and UserGroupId
                    // allow 64, and of those only RoleId is NOT NULL.
                    Database.AddTable(
                        "RoleRelationship",
                        new Column(
                            "RoleRelationshipId",
                            DbType.String,
                            32,
                            ColumnProperty.NotNull),
                        new Column(
                            "RoleId",
                            DbType.String,
                            64,
                            ColumnProperty.NotNull),
                        new Column(
                            "UserId", 
                            DbType.String, 
                            64,
                            ColumnProperty.Null),
                        new Column(
                            "UserGroupId",
                            DbType.String,
                            64,
                            ColumnProperty.Null));
                });

            ScriptExecuter.Try(
                delegate
                {
                    // The primary key is created before the foreign keys, but it does not depend
                    // on them.
                    Database.AddPrimaryKey("PK_RoleRln", "RoleRelationship", "RoleRelationshipId");
                });

            ScriptExecuter.Try(
                delegate
                {
                    // RoleId is NOT NULL, so every row must point at an existing Role row.
                    Database.AddForeignKey(
                        "FK_RoleRln_RoleId",
                        "RoleRelationship",
                        "RoleId",
                        "Role",
                        "RoleId");
                });

            ScriptExecuter.Try(
                delegate
                {
                    // UserId is nullable, and a null value is not checked against Users, so a row
                    // may name only a group.
                    Database.AddForeignKey(
                        "FK_RoleRln_UserId",
                        "RoleRelationship",
                        "UserId",
                        "Users",
                        "UserId");
                });

            ScriptExecuter.Try(
                delegate
                {
                    // Likewise, a null UserGroupId is not checked, so a row that names only a user
                    // still satisfies this key.
                    Database.AddForeignKey(
                        "FK_RoleRln_UserGroupId",
                        "RoleRelationship",
                        "UserGroupId",
                        "UserGroup",
                        "UserGroupId");
                });
        }
        #endregion
    }
}
