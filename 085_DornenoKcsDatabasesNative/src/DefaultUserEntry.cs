/*
 * Seeds a default Administrator account by inserting one UserInfo row and one Users row, which
 * point at each other. The UserInfo row's UserId is the Users row's key, and the Users row's
 * UserInfoId is the UserInfo row's key. The same pair is written once for each of three providers,
 * and Database["name"] runs a call only when that provider is active, so a database on one of them
 * gets a single copy. All inserts share one transaction, which is committed at the end.
 */
using System;
using System.Globalization;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
	/// <summary>
	/// Inserts an administrator account
	/// </summary>
	[Migration(20110101000042L)]
	public class DefaultUserEntry : Migration
	{
		/// <summary>
		/// Each name is matched by position to the value at the same index in the Users value
		/// arrays in Up, so reordering these names requires reordering every such array.
		/// </summary>
		private string[] UsersColumns = new string[]
		{
			"UserId",
			"UserInfoId",
			"FirstName",
			"Surname",
			"LogOnName",
			"LogOnPassword"
		};

		/// <summary>
		/// Matched by position to the UserInfo value arrays in Up. The 32-character ids used there
		/// fit the 32-character UserInfoId column.
		/// </summary>
		private string[] UserInfoColumns = new string[]
		{
			"UserInfoId",
			"UserId",
			"LogOnType",
			"LastLogOnDateTime",
			"ImagePath",
			"DepartmentName"
		};

		/// <summary>
		/// Reverts the migration.
		/// </summary>
		public override void Down()
		{
			//No changes required on wrong data insertion
		}

		/// <summary>
		/// Inserts an Administrator account.
		/// </summary>
		public override void Up()
		{
			try
			{
				Database.BeginTransaction();
				Database["SqlServer"].Insert("UserInfo", this.UserInfoColumns,
					new string[]
					{
						"7ae0f95e693e4e9c8b3b9a4f376d4a71",
						"ac47b52f48d749168362245833f47307",
						"2",
						"",
						"",
						"Kcs Department"
					});

				Database["SqlServer"].Insert("Users", this.UsersColumns,
					new string[]
					{
						"ac47b52f48d749168362245833f47307",
						"7ae0f95e693e4e9c8b3b9a4f376d4a71",
						"Administrator",
						"",
						"Administrator",
						"<admin-password-hash>"
					});


				// Only the MySQL insert fills LastLogOnDateTime, using the current local date
				// formatted as yyyy/MM/dd in the invariant culture. The SQL Server and Oracle
				// inserts pass an empty string instead.
				Database["MySql"].Insert("UserInfo", this.UserInfoColumns,
					new string[]
					{
						"7ae0f95e693e4e9c8b3b9a4f376d4a71",
						"ac47b52f48d749168362245833f47307",
						"2",
						DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture),
						"",
						"Kcs Department"
					});

				Database["MySql"].Insert("Users", this.UsersColumns,
					new string[]
					{
						"ac47b52f48d749168362245833f47307",
						"7ae0f95e693e4e9c8b3b9a4f376d4a71",
						"Administrator",
						"",
						"Administrator",
						"<admin-password-hash>"
					});

				Database["Oracle"].Insert("UserInfo", this.UserInfoColumns,
					new string[]
					{
						"7ae0f95e693e4e9c8b3b9a4f376d4a71",
						"ac47b52f48d749168362245833f47307",
						"2",
						"",
						"",
						"Kcs Department"
					});

				Database["Oracle"].Insert("Users", this.UsersColumns,
					new string[]
					{
						"ac47b52f48d749168362245833f47307",
						"7ae0f95e693e4e9c8b3b9a4f376d4a71",
						"Administrator",
						"",
						"Administrator",
						"<admin-password-hash>"
					});

				Database.Commit();
			}
			catch (Exception ex)
			{
				// A failure skips the remaining inserts and the Commit. The exception is logged
				// through the logger assigned here and is not rethrown.
				Database.Logger = NativeDBLogger.NewNativeDBLogger;
				Database.Logger.Exception(ex.Message, ex);
			}
		}
	}
}
