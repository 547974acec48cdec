/*
 * Creates the SessionToken table keyed on SessionTokenId, with nullable Expires, UserId and
 * LogOnName, and Down drops it. A nested migration class adds and removes a nullable EmailAddress
 * column of up to 100 characters on the same table.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cache
{
	[Migration(20140627130001)]
	public class CreateSessionTokenTable : Migration
	{
		public override void Down()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.RemoveTable("SessionToken"); });
		}

		public override void Up()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			// These string columns carry no length, so the provider's default size applies, unlike
			// the sized columns in the other tables.
			ScriptExecuter.Try(delegate() { Database.AddTable("SessionToken",
					new Column("SessionTokenId", DbType.String, ColumnProperty.NotNull),
					new Column("Expires", DbType.DateTime, ColumnProperty.Null),
					new Column("UserId", DbType.String, ColumnProperty.Null),
					new Column("LogOnName", DbType.String, ColumnProperty.Null)); });

			ScriptExecuter.Try(delegate() { Database.AddPrimaryKey("PK_SessionToken", "SessionToken", "SessionTokenId"); });
		}

		/// <summary>
		/// Has its own version, 20230626175500, higher than the parent's 20140627130001, so under
		/// ascending order it runs after SessionToken exists.
		/// </summary>
		[Migration(20230626175500)]
		public class AddEmailAddressFieldToSessionTokenTable : Migration
		{
			public override void Down()
			{
				Database.Logger = CacheDBLogger.NewCacheDBLogger;

				// Removes only the column this class added, leaving the table and its other
				// columns.
				ScriptExecuter.Try(delegate() { Database.RemoveColumn("SessionToken", "EmailAddress"); });
			}

			public override void Up()
			{
				Database.Logger = CacheDBLogger.NewCacheDBLogger;

				ScriptExecuter.Try(delegate() { Database.AddColumn("SessionToken", "EmailAddress", DbType.String, 100, ColumnProperty.Null); });
			}
		}
	}
}
