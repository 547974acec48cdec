/*
 * Creates the UserGroup table, keyed by a 64-character UserGroupId, with optional Name and
 * Description columns. Up adds the table and then the PK_UserGroup primary key, and Down drops the
 * table.
 */
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20140724124005L)]
    public class CreateUserGroupTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("UserGroup");
            });
        }


        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.AddTable("UserGroup",
                                   new Column("UserGroupId", System.Data.DbType.String, 64, ColumnProperty.NotNull),
                                   new Column("Name", System.Data.DbType.String, ColumnProperty.Null),
                                   new Column("Description", DbType.String, ColumnProperty.Null));
            });

            ScriptExecuter.Try(() =>
            {
                // FK_UsrUsrGrp_UserGroupId in the relationship table points at this key. That
                // migration (20140724130002) runs after this one (20140724124005), so the key
                // already exists when the foreign key is added.
                Database.AddPrimaryKey("PK_UserGroup", "UserGroup", new string[] { "UserGroupId" });
            });
        }
    }
}
