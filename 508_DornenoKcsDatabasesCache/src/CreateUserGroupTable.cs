/*
 * Creates the UserGroup table keyed on a 64-character UserGroupId, with nullable Name and
 * Description, and Down drops it.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cache
{
	[Migration(20140626233604)]
	public class CreateUserGroupTable : Migration
	{
		public override void Down()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.RemoveTable("UserGroup"); });
		}

		public override void Up()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.AddTable("UserGroup",
					new Column("UserGroupId", DbType.String, 64, ColumnProperty.NotNull),
					new Column("Name", DbType.String, ColumnProperty.Null),
					new Column("Description", DbType.String, ColumnProperty.Null)); });

			// Foreign keys from UserUserGroupRelationship and NativeUserGroupRelationship
			// reference UserGroupId, so this key must exist before those run.
			ScriptExecuter.Try(delegate() { Database.AddPrimaryKey("PK_UserGroup", "UserGroup", "UserGroupId"); });
		}
	}
}
