/*
 * Creates the ExternalSessionToken table keyed on SessionTokenId, and Down drops it. Each schema
 * step runs through ScriptExecuter.Try, so an exception in one step is caught and the next step
 * still runs.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cache
{
	[Migration(20211121121500)]
	public class CreateExternalSessionTokenTable : Migration
	{
		public override void Down()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			ScriptExecuter.Try(delegate() { Database.RemoveTable("ExternalSessionToken"); });
		}

		public override void Up()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			// SessionTokenId holds at most 32 characters and ExternalToken up to 2000, both NOT
			// NULL, while ExpiredOn and UserId may be null.
			ScriptExecuter.Try(delegate() { Database.AddTable("ExternalSessionToken",
					new Column("SessionTokenId", DbType.String, 32, ColumnProperty.NotNull),
					new Column("ExpiredOn", DbType.DateTime, ColumnProperty.Null),
					new Column("UserId", DbType.String, 64, ColumnProperty.Null),
					new Column("ExternalToken", DbType.String, 2000, ColumnProperty.NotNull)); });

			// The key is added after the table so its column exists; if AddTable failed, this call
			// fails too and Try discards the exception.
			ScriptExecuter.Try(delegate() { Database.AddPrimaryKey("PK_ExtSessionToken", "ExternalSessionToken", "SessionTokenId"); });
		}
	}
}
