/*
 * Adds a nullable EmailAddress column of up to 100 characters to Users; Down removes it.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cache
{
	[Migration(20180129150200)]
	public class UpdateEmailAddressFieldToUsersTable : Migration
	{
		public override void Down()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.RemoveColumn("Users", "EmailAddress"); });
		}

		public override void Up()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			// Version 20180129150200 is above CreateUsersTable's 20140626233602, so under
			// ascending order Users exists here.
			ScriptExecuter.Try(delegate() { Database.AddColumn("Users", "EmailAddress", DbType.String, 100, ColumnProperty.Null); });
		}
	}
}
