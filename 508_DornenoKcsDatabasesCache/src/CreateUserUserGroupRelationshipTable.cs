/*
 * Creates UserUserGroupRelationship, pairing a UserId with a UserGroupId, and adds foreign keys to
 * Users and UserGroup; Down drops it. Both columns are NOT NULL and 64 characters, matching the
 * columns they reference.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cache
{
	[Migration(20140627219602)]
	public class CreateUserUserGroupRelationshipTable : Migration
	{
		public override void Down()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.RemoveTable("UserUserGroupRelationship"); });
		}

		public override void Up()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.AddTable("UserUserGroupRelationship",
					new Column("UserId", DbType.String, 64, ColumnProperty.NotNull),
					new Column("UserGroupId", DbType.String, 64, ColumnProperty.NotNull)); });

			// Version 20140627219602 is above those of Users and UserGroup, so under ascending
			// order both target tables exist when these keys are added.
			ScriptExecuter.Try(delegate() { Database.AddForeignKey("FK_UsrUsrGrp_UserId", "UserUserGroupRelationship", "UserId", "Users", "UserId"); });

			ScriptExecuter.Try(delegate() { Database.AddForeignKey("FK_UsrUsrGrp_UserGroupId", "UserUserGroupRelationship", "UserGroupId", "UserGroup", "UserGroupId"); }); 
		}
	}
}
