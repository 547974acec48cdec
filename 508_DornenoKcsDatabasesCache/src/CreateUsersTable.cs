/*
 * Creates the Users table keyed on a 64-character UserId, with a 32-character UserInfoId and
 * nullable name, log-on, address and phone columns; Down drops it.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cache
{
	[Migration(20140626233602)]
	public class CreateUsersTable : Migration
	{
		public override void Down()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.RemoveTable("Users"); });
		}

		public override void Up()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			// Every column after UserId is nullable and, apart from UserInfoId, sized to 500.
			// UserInfoId holds 32 characters while UserInfo.UserInfoId allows 64, and no foreign
			// key joins them.
			ScriptExecuter.Try(delegate() { Database.AddTable("Users",
					new Column("UserId", DbType.String, 64, ColumnProperty.NotNull),
					new Column("UserInfoId", DbType.String, 32, ColumnProperty.Null),
					new Column("FirstName", DbType.String, 500, ColumnProperty.Null),
					new Column("Surname", DbType.String, 500, ColumnProperty.Null),
					new Column("LogOnName", DbType.String, 500, ColumnProperty.Null),
					new Column("LogOnPassword", DbType.String, 500, ColumnProperty.Null),
					new Column("Address", DbType.String, 500, ColumnProperty.Null),
					new Column("ZipCode", DbType.String, 500, ColumnProperty.Null),
					new Column("City", DbType.String, 500, ColumnProperty.Null),
					new Column("PhoneNumber", DbType.String, 500, ColumnProperty.Null)); });
			 

			// UserId is the target of foreign keys from both relationship tables, so this key has
			// to exist before those migrations run.
			ScriptExecuter.Try(delegate() { Database.AddPrimaryKey("PK_Users", "Users", "UserId"); });
		}
	}
}
