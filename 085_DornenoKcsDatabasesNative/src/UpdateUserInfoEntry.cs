using System;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
	/// <summary>
	/// Updates administrator account logontype
	/// </summary>
	[Migration(20120702180600L)]
	public class UpdateUserInfoEntry : Migration
	{
		/// <summary>
		/// Reverts the migration.
		/// </summary>
		public override void Down()
		{
			//No changes required on wrong data insertion
		}

		/// <summary>
		/// Updates the log on type of admin user info for the different databases.
		/// </summary>
		public override void Up()
		{
			try
			{
				// Targets the fixed administrator UserInfoId seeded by DefaultUserEntry; on a
				// database without that row the update changes nothing.
				Database["SqlServer"].ExecuteNonQuery(
					"Update UserInfo set LogOnType = 3 where UserInfoId = '7ae0f95e693e4e9c8b3b9a4f376d4a71'"
				);

				Database["MySql"].ExecuteNonQuery(
					"Update UserInfo set LogOnType = 3 where UserInfoId = '7ae0f95e693e4e9c8b3b9a4f376d4a71'"
				);
				Database["Oracle"].ExecuteNonQuery(
					"Update UserInfo set LogOnType = 3 where UserInfoId = '7ae0f95e693e4e9c8b3b9a4f376d4a71'"
				);

				// Commits whatever the provider-scoped updates above have done.
				Database.Commit();
			}
			catch (Exception ex)
			{
				// Failures are only logged, so the migration version is still recorded.
				Database.Logger = NativeDBLogger.NewNativeDBLogger;
				Database.Logger.Exception(ex.Message, ex);
			}
		}
	}
}
