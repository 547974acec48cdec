/*
 * Creates UserPrivilegeData, holding a PrivilegeData string of up to 8500 characters per UserId;
 * Down drops it.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cache
{
	[Migration(20140924134500)]
	public class CreateUserPrivilegeDataTable : Migration
	{
		public override void Down()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.RemoveTable("UserPrivilegeData"); });
		}

		public override void Up()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.AddTable("UserPrivilegeData", new Column("UserId", DbType.String, 255, ColumnProperty.NotNull), new Column("PrivilegeData", DbType.String, 8500, ColumnProperty.Null)); });

			// Keying on UserId allows at most one row per user; UserId here allows 255 characters,
			// wider than the 64 used elsewhere.
			ScriptExecuter.Try(delegate() { Database.AddPrimaryKey("PK_UserPrivilegeData", "UserPrivilegeData", "UserId"); });
		}
	}
}
