/*
 * Creates the UserInfo table keyed on UserInfoId, holding a UserId with its log-on type, last
 * log-on time, image path and department name; Down drops it.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cache
{
	[Migration(20140626233600)]
	public class CreateUserInfoTable : Migration
	{
		public override void Down()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.RemoveTable("UserInfo"); });
		}

		public override void Up()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			// UserId and the Int32 LogOnType are NOT NULL; ImagePath has no length, so it takes
			// the provider's default size, while DepartmentName is capped at 200.
			ScriptExecuter.Try(delegate() { Database.AddTable("UserInfo",
					new Column("UserInfoId", DbType.String, 64, ColumnProperty.NotNull),
					new Column("UserId", DbType.String, 64, ColumnProperty.NotNull),
					new Column("LogOnType", DbType.Int32, ColumnProperty.NotNull),
					new Column("LastLogOnDateTime", DbType.DateTime, ColumnProperty.Null),
					new Column("ImagePath", DbType.String, ColumnProperty.Null),
					new Column("DepartmentName", DbType.String, 200, ColumnProperty.Null)); });


			ScriptExecuter.Try(delegate() { Database.AddPrimaryKey("PK_UserInfo", "UserInfo", "UserInfoId"); });
		}
	}
}
