using System.Data;

using Migrator.Framework;

using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
	/// <summary>
	/// Provides migration for the installation
	/// </summary>
	[Migration(20151217143000L)]
	public class AddHandlersFieldToTaskMailboxTable : Migration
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

			// Handlers starts at 1000 characters; later migrations widen it to 2000 and then 8500.
			ScriptExecuter.Try(() =>
			{
				// Add column
				Database.AddColumn(
					"TaskMailbox",
					"Handlers",
					DbType.String,
					1000, 
					ColumnProperty.Null);
			});
		}
		#endregion
	}

	/// <summary>
	/// Provides migration for the installation
	/// </summary>
	[Migration(20160422180800L)]
	public class ChangeHandlersFieldToTaskMailboxTable : Migration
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

			// Each engine is addressed by name, and on the other engines the call has no effect,
			// so only the matching provider changes the column.
			ScriptExecuter.Try(() =>
			{
				// Change column
				Database["MySql"].ChangeColumn(
					"TaskMailbox",
					new Column(
						"Handlers",
						DbType.String,
						2000,
						ColumnProperty.Null));
			});

			ScriptExecuter.Try(() =>
			{
				// Change column
				Database["SqlServer"].ChangeColumn(
					"TaskMailbox",
					new Column(
						"Handlers",
						DbType.String,
						2000,
						ColumnProperty.Null));
			});

			ScriptExecuter.Try(() =>
			{
				// Oracle takes raw MODIFY SQL with NVARCHAR2 in place of ChangeColumn, again
				// widening Handlers to 2000.
				Database["Oracle"].ExecuteNonQuery("ALTER TABLE TaskMailbox MODIFY " + "Handlers" + " NVARCHAR2" + "(" + 2000 + ")");
			});

		}
		#endregion
	}

	/// <summary>
	/// Widens Handlers to 8500 on MySql and SQL Server only; Oracle is handled by the next
	/// migration, whose version is one higher.
	/// </summary>
	[Migration(20200306154500L)]
	public class ChangeHandlersColumnInTaskMailbox : Migration
	{

		#region Public Methods
		/// <summary>
		/// Reverses logic defined at Up method
		/// </summary>
		public override void Down()
		{
			// Set logger
			Database.Logger = NativeDBLogger.NewNativeDBLogger;

			// Down narrows Handlers back to 2000 on every engine; values longer than 2000
			// characters would not fit.
			ScriptExecuter.Try(() =>
			{
				// Change column
				Database.ChangeColumn(
					"TaskMailbox",
					new Column(
						"Handlers",
						DbType.String,
						2000,
						ColumnProperty.Null));
			});
		}

		/// <summary>
		/// Migrates up.
		/// </summary>
		public override void Up()
		{
			// Set logger
			Database.Logger = NativeDBLogger.NewNativeDBLogger;

			// 8500 characters on both engines, e.g. a handler list of 85 entries at 100 characters
			// each still fits.
			ScriptExecuter.Try(() =>
			{
				// Change column
				Database["MySql"].ChangeColumn(
					"TaskMailbox",
					new Column(
						"Handlers",
						DbType.String,
						8500,
						ColumnProperty.Null));
			});

			ScriptExecuter.Try(() =>
			{
				// Change column
				Database["SqlServer"].ChangeColumn(
					"TaskMailbox",
					new Column(
						"Handlers",
						DbType.String,
						8500,
						ColumnProperty.Null));
			});
		}
		#endregion
	}

	/// <summary>
	/// Oracle gets Handlers at 8500 by copying it through a new column, in place of changing the
	/// column where it stands.
	/// </summary>
	[Migration(20200306154501L)]
	public class ChangeHandlersColumnInTaskMailboxInOracle : Migration
	{

		#region Public Methods
		/// <summary>
		/// Reverses logic defined at Up method
		/// </summary>
		public override void Down()
		{
			// We cant drop column in Oracle
		}

		/// <summary>
		/// Migrates up.
		/// </summary>
		public override void Up()
		{
			// Errors are caught and logged, not rethrown, so the migration is still recorded as
			// applied even if a step fails.
			try
			{
				// Order matters: add Handlers1, copy the data, drop Handlers, then rename;
				// reordering would lose the stored handler lists.
				Database["Oracle"].AddColumn("TaskMailbox", "Handlers1", DbType.String, 8500, ColumnProperty.Null);
				Database["Oracle"].ExecuteNonQuery("Update TaskMailbox set Handlers1 = Handlers");
				Database["Oracle"].RemoveColumn("TaskMailbox", "Handlers");
				Database["Oracle"].RenameColumn("TaskMailbox", "Handlers1", "Handlers");

				Database.Commit();
			}
			catch (System.Exception e)
			{
				// The logger is set only when an error occurs, since Up never sets it on the
				// success path.
				Database.Logger = NativeDBLogger.NewNativeDBLogger;

				Database.Logger.Exception(e.Message, e);
			}
			
		}
		#endregion
	}

}
