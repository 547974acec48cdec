using System.Data;

using Migrator.Framework;

using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
	/// <summary>
	/// Provides migration for the installation
	/// </summary>
	[Migration(20230822125500L)]
	public class AddIsActiveFieldToTaskMailboxTable : Migration
	{

		#region Methods
		/// <summary>
		/// Reverses migration
		/// </summary>
		public override void Down()
		{

		}

		/// <summary>
		/// Migrates up.
		/// </summary>
		public override void Up()
		{
			// Set logger
			Database.Logger = NativeDBLogger.NewNativeDBLogger;

			// The "1" default means mailboxes added later start active.
			ScriptExecuter.Try(() =>
			{
				// Add column
				Database.AddColumn(
					"TaskMailbox",
					"IsActive",
					DbType.Boolean,
					"1");
			});

			ScriptExecuter.Try(() =>
			{
				// With no where clause, this sets IsActive to 1 on every existing row, whatever
				// the default gave them.
				Database.Update("TaskMailbox", new string[] { "IsActive" }, new string[] { "1" });
			});
		}
		#endregion
	}

}
