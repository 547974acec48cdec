using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
	/// <summary>
	/// Provides logic for adding the reference number field to the sessions table
	/// </summary>
	[Migration(20120425124500L)]
	public class AddReferenceNumberFieldToSessionsTable : Migration
	{
		#region Public Methods
		/// <summary>
		/// Reverses logic defined at Up method
		/// </summary>
		public override void Down()
		{
			// Set logger
			Database.Logger = NativeDBLogger.NewNativeDBLogger;

			// Each column is removed in its own Try block, so a missing column does not stop the
			// rest of Down.
			ScriptExecuter.Try(() =>
				{
					Database.RemoveColumn(
						"Sessions",
						"ReferenceNumber");
				});
		}

		/// <summary>
		/// Migrates up.
		/// </summary>
		public override void Up()
		{
			// Set logger
			Database.Logger = NativeDBLogger.NewNativeDBLogger;

			// The column is nullable, so existing session rows need no value here;
			// UpdateReferenceNumberFieldToSessionsTable fills them afterwards.
			ScriptExecuter.Try(() =>
				{
					// Add column
					Database.AddColumn(
						"Sessions",
						"ReferenceNumber",
						DbType.Int32,
						ColumnProperty.Null);
				});
		}
		#endregion
	}

	/// <summary>
	/// Adds LockedByUser as a boolean with a "0" default, so every row reads as unlocked after Up.
	/// </summary>
	[Migration(20120910131400L)]
	public class AddLockedByUserFieldToSessionsTable : Migration
	{
		#region Public Methods
		/// <summary>
		/// Reverses logic defined at Up method
		/// </summary>
		public override void Down()
		{
			// Set logger
			Database.Logger = NativeDBLogger.NewNativeDBLogger;

			ScriptExecuter.Try(() =>
			{
				Database.RemoveColumn(
					"Sessions",
					"LockedByUser");
			});
		}

		/// <summary>
		/// Migrates up.
		/// </summary>
		public override void Up()
		{
			// Set logger
			Database.Logger = NativeDBLogger.NewNativeDBLogger;

			// The "0" argument is the column default, so the column can be added to a table that
			// already has rows.
			ScriptExecuter.Try(() =>
				{
					// Add column
					Database.AddColumn(
						"Sessions",
						"LockedByUser",
                        DbType.Boolean,
                        "0");
				});
		}
		#endregion
	}

	/// <summary>
	/// Provides logic for updating SessionsTable table migration
	/// </summary>
	[Migration(20190529131400L)]
	public class AddContactTypeCreatedOnFieldToSessionsTable : Migration
	{
		#region Public Methods
		/// <summary>
		/// Reverses logic defined at Up method
		/// </summary>
		public override void Down()
		{
			// Set logger
			Database.Logger = NativeDBLogger.NewNativeDBLogger;

			// Each column sits in a separate Try so that one failed removal still lets the other
			// two run.
			ScriptExecuter.Try(() =>
			{
				Database.RemoveColumn(
					"Sessions",
					"ContactType");
			});

			ScriptExecuter.Try(() =>
			{
				Database.RemoveColumn(
					"Sessions",
					"ContactTypeSource");
			});

			ScriptExecuter.Try(() =>
			{
				Database.RemoveColumn(
					"Sessions",
					"CreatedOn");
			});
		}

		/// <summary>
		/// Migrates up.
		/// </summary>
		public override void Up()
		{
			// Set logger
			Database.Logger = NativeDBLogger.NewNativeDBLogger;

			// All three columns are nullable; existing sessions keep null for contact type, its
			// source and creation time.
			ScriptExecuter.Try(() =>
			{
				// Add column
				Database.AddColumn(
					"Sessions",
					"ContactType",
					DbType.Int16,
					ColumnProperty.Null);
			});

			ScriptExecuter.Try(() =>
			{
				// Add column
				Database.AddColumn(
					"Sessions",
					"ContactTypeSource",
					DbType.String,
					ColumnProperty.Null);
			});

			ScriptExecuter.Try(() =>
            {
	            // Add column
	            Database.AddColumn(
		            "Sessions",
		            "CreatedOn",
		            DbType.DateTime,
		            ColumnProperty.Null);
            });
		}
		#endregion
	}
}
