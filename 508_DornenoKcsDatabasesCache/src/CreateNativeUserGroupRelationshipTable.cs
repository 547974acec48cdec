/*
 * Creates NativeUserGroupRelationship, whose rows link a UserId and a UserGroupId under a
 * NativeUserGroupId, with a primary key and foreign keys to Users and UserGroup; Down drops the
 * table. The migrator runs migrations in ascending version order, so 20201020123002 runs after
 * Users (20140626233602) and UserGroup (20140626233604) exist, which both foreign keys need.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cache
{
	[Migration(20201020123002)]
	public class CreateNativeUserGroupRelationshipTable : Migration
	{
		public override void Down()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.RemoveTable("NativeUserGroupRelationship"); });
		}

		public override void Up()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.AddTable("NativeUserGroupRelationship",
					new Column("NativeUserGroupRelationId", DbType.String, 32, ColumnProperty.NotNull),
					new Column("NativeUserGroupId", DbType.String, 64, ColumnProperty.NotNull),
					new Column("UserId", DbType.String, 64, ColumnProperty.Null),
					new Column("UserGroupId", DbType.String, 64, ColumnProperty.Null)); });

			ScriptExecuter.Try(delegate() { Database.AddPrimaryKey("PK_NtvUsrGrp", "NativeUserGroupRelationship", "NativeUserGroupRelationId"); });

			// UserId and UserGroupId are nullable, so a row may reference only one parent; each
			// key has its own Try, so one failing leaves the other in place.
			ScriptExecuter.Try(delegate() { Database.AddForeignKey("FK_NtvUsrGrp_UserId", "NativeUserGroupRelationship", "UserId", "Users", "UserId"); });

			ScriptExecuter.Try(delegate() { Database.AddForeignKey("FK_NtvUsrGrp_UserGroupId", "NativeUserGroupRelationship", "UserGroupId", "UserGroup", "UserGroupId"); });
		}
	}
}
