using System.Data;

using Migrator.Framework;

using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
	/// <summary>
	/// Provides migration for the installation
	/// </summary>
	[Migration(20151023183000L)]
	public class CreateTaskMailboxTable : Migration
	{
		#region Methods
		/// <summary>
		/// Reverses migration
		/// </summary>
		public override void Down()
		{
			// Set logger
			Database.Logger = NativeDBLogger.NewNativeDBLogger;

			ScriptExecuter.Try(() =>
			{
				// Remove task mailbox table
				Database.RemoveTable("TaskMailbox");
			});
		}

		/// <summary>
		/// Migrates up.
		/// </summary>
		public override void Up()
		{
			// Set logger
			Database.Logger = NativeDBLogger.NewNativeDBLogger;

			// TaskMailboxId is a fixed 32-character key and the only required column; the name and
			// address may be null.
			ScriptExecuter.Try(() =>
			{
				// Create Table
				Database.AddTable(
						"TaskMailbox",
						new Column("TaskMailboxId", DbType.String, 32, ColumnProperty.NotNull),
						new Column("Name", DbType.String, ColumnProperty.Null),
						new Column("EmailAddress", DbType.String, ColumnProperty.Null));
			});

			ScriptExecuter.Try(() =>
			{
				// The key is added after the table exists, in its own Try; if the key step fails,
				// the table stays without a primary key.
				Database.AddPrimaryKey("PK_TaskMailbox", "TaskMailbox", "TaskMailboxId");
			});

		}
		#endregion
	}

}
