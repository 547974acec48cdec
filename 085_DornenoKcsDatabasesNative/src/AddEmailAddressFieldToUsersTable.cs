/*
 * Adds a nullable EmailAddress column to Users, limited to 100 characters rather than the 500 used
 * by the other added Users text columns. Down makes no change.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Native
{
	[Migration(20180129195203)]
	public class AddEmailAddressFieldToUsersTable : Migration
	{
		public override void Down()
		{

		}

		public override void Up()
		{
			Database.Logger = NativeDBLogger.NewNativeDBLogger;
			ScriptExecuter.Try(() =>
			{
				Database.AddColumn("Users", "EmailAddress", System.Data.DbType.String, 100, ColumnProperty.Null);
			});
		}
	}
}
