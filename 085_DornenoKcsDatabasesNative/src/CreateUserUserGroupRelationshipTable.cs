/*
 * Creates UserUserGroupRelationship, which links users to groups with one row per UserId and
 * UserGroupId pair. Up adds the table and a foreign key from UserGroupId to UserGroup, and Down
 * drops the table.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20140724130002L)]
    public class CreateUserUserGroupRelationshipTable : Migration
    {
        public override void Down()
        {
			Database.Logger = NativeDBLogger.NewNativeDBLogger;
			ScriptExecuter.Try(() =>
			{
				Database.RemoveTable("UserUserGroupRelationship");
			});
        }

        public override void Up()
        {
			Database.Logger = NativeDBLogger.NewNativeDBLogger;
			ScriptExecuter.Try(() =>
			{
				// No primary key or unique constraint is added, so the same pair can be stored
				// more than once. UserId has no foreign key to Users.
				Database.AddTable("UserUserGroupRelationship",
                                   new Column("UserId", System.Data.DbType.String, 64, ColumnProperty.NotNull),
                                   new Column("UserGroupId", System.Data.DbType.String, 64, ColumnProperty.NotNull));
			});

			ScriptExecuter.Try(() =>
			{
				Database.AddForeignKey("FK_UsrUsrGrp_UserGroupId", "UserUserGroupRelationship", "UserGroupId", "UserGroup", "UserGroupId");
			});
        }
    }
}
