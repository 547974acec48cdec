/*
 * Creates the Role table with a required RoleId of 64 characters, a required Name and an optional
 * Description, then makes RoleId the primary key. Down drops the table.
 * CreateRoleRelationshipTable, one version higher, adds a foreign key to this key.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20201221152501)]
    public class CreateRoleTable : Migration
    {
        #region Public Methods

        public override void Down()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                {
                    Database.RemoveTable("Role");
                });
        }

        public override void Up()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                {
                    // Name is NOT NULL, so a role cannot be inserted without one, while
                    // Description may be left out.
                    Database.AddTable(
                        "Role",
                        new Column(
                            "RoleId",
                            DbType.String,
                            64,
                            ColumnProperty.NotNull),
                        new Column(
                            "Name",
                            DbType.String,
                            ColumnProperty.NotNull),
                        new Column(
                            "Description", 
                            DbType.String,
                            ColumnProperty.Null));
                });

            ScriptExecuter.Try(
                delegate
                {
                    // Must run after AddTable. RoleRelationship's foreign key on RoleId needs this
                    // primary key to exist.
                    Database.AddPrimaryKey("PK_Role", "Role", "RoleId");
                });
        }
        #endregion
    }
}
