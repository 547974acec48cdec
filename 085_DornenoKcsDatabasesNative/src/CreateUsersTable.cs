/*
 * Creates the Users table with a 64-character UserId primary key, an optional UserInfoId, and
 * optional names and log-on credentials of up to 50 characters each. Up adds the table and then
 * PK_Users, and Down drops the table.
 */
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
	[Migration(20110101000018L)]
	public class CreateUsersTable : Migration
	{
		public override void Down()
		{
			Database.Logger = NativeDBLogger.NewNativeDBLogger;
			ScriptExecuter.Try(() =>
			{
				Database.RemoveTable("Users");
			});
		}

		public override void Up()
		{
			Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() =>
            {
                // Later migrations add the Address, ZipCode, City, PhoneNumber and EmailAddress
                // columns to this table.
                Database.AddTable("Users",
                                   new Column("UserId", DbType.String, 64, ColumnProperty.NotNull),
                                   new Column("UserInfoId", DbType.String, 64, ColumnProperty.Null),
                                   new Column("FirstName", DbType.String, 50, ColumnProperty.Null),
                                   new Column("Surname", DbType.String, 50, ColumnProperty.Null),
                                   new Column("LogOnName", DbType.String, 50, ColumnProperty.Null),
                                   new Column("LogOnPassword", DbType.String, 50, ColumnProperty.Null));
            });

            ScriptExecuter.Try(() =>
            {
                // This key must exist before CreateUserSettingsTable (…019) adds its foreign key
                // to Users.UserId.
                Database.AddPrimaryKey("PK_Users", "Users", new string[] { "UserId" });
            });
		}
	}
}
