/*
 * Creates UserSettings, a per-user key/value table keyed on UserSettingsId, then adds its primary
 * key and an index on SettingKey; Down drops the table.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cache
{
	[Migration(20140711094800)]
	public class CreateUserSettingsTable : Migration
	{
		public override void Down()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.RemoveTable("UserSettings"); });
		}

		public override void Up()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.AddTable("UserSettings", new Column("UserSettingsId", DbType.String, 64, ColumnProperty.NotNull), new Column("UserId", DbType.String, 64, ColumnProperty.Null), new Column("SettingKey", DbType.String, ColumnProperty.Null), new Column("SettingValue", DbType.String, 8500, ColumnProperty.Null)); });

			ScriptExecuter.Try(delegate() { Database.AddPrimaryKey("PK_UserSettings", "UserSettings", "UserSettingsId"); });

			ScriptExecuter.Try(delegate()
			{
				// The index is built with raw SQL on SettingKey, which has no declared length; its
				// own Try means a failure here leaves the table and key in place.
				Database.ExecuteNonQuery("Create Index IDX_UserSettings_Key On UserSettings(SettingKey)");
			});
		}
	}
}
