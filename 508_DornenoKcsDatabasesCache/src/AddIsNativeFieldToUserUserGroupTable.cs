/*
 * Same two steps as the UserGroup migration, applied to UserUserGroupRelationship: add a Boolean
 * IsNative column defaulting to "0", then set it to 0 on all rows; Down changes nothing.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cache
{
	[Migration(20191031150500)]
	public class AddIsNativeFieldToUserUserGroupTable : Migration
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
				Database.AddColumn("UserUserGroupRelationship", "IsNative", DbType.Boolean, "0");
			});

			ScriptExecuter.Try(delegate()
			{
				// No condition is passed, so every row is updated; a separate Try keeps a failed
				// AddColumn from skipping this step.
				Database.Update("UserUserGroupRelationship", new string[] { "IsNative" }, new string[] { "0" });
			});
		}
	}
}
