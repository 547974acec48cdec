/*
 * Migration that adds a Boolean IsNative column, default "0", to UserGroup and then sets it to 0
 * on every row; Down changes nothing.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cache
{
	[Migration(20191030150500)]
	public class AddIsNativeFieldToUserGroupTable : Migration
	{
		public override void Down()
		{
			return;
		}

		public override void Up()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate()
			{
				Database.AddColumn("UserGroup", "IsNative", DbType.Boolean, "0");
			});

			ScriptExecuter.Try(delegate()
			{
				// No where clause is given, so every existing row is set; its own Try lets it run
				// even if adding the column failed.
				Database.Update("UserGroup", new string[] { "IsNative" }, new string[] { "0" });
			});
		}
	}
}
