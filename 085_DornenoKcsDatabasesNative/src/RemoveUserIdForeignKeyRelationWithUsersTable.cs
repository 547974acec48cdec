/*
 * Drops the FK_UserSettings_UserId foreign key, so UserSettings.UserId no longer has to match a
 * Users row. Down re-creates the key with the same definition CreateUserSettingsTable used.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
	[Migration(20110317163000L)]
	public class RemoveUserIdForeignKeyRelationWithUsersTable : Migration
	{
		public override void Down()
		{
			Database.Logger = NativeDBLogger.NewNativeDBLogger;

			ScriptExecuter.Try(() =>
			{
				Database.AddForeignKey("FK_UserSettings_UserId", "UserSettings", "UserId", "Users", "UserId", Migrator.Framework.ForeignKeyConstraint.NoAction);
			});
		}

		public override void Up()
		{
			Database.Logger = NativeDBLogger.NewNativeDBLogger;

			ScriptExecuter.Try(() =>
			{
				// RemoveForeignKey takes the table first and the constraint name second.
				Database.RemoveForeignKey("UserSettings", "FK_UserSettings_UserId");
			});
		}
	}
}
