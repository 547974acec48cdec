/*
 * Two data migrations fill Sessions columns added by schema migrations: each loads every Sessions
 * row into a DataSet through DataReaderToDataSetConverter, then updates rows one by one by
 * SessionId inside one transaction. Failures roll back, are logged and rethrown; the DataSet is
 * disposed either way, and both Down methods are empty.
 */
using System;
using System.Data;
using System.Globalization;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
	/// <summary>
	/// Provides logic for updating SessionsTable table migration
	/// </summary>
	[Migration(20120425125000L)]
	public class UpdateReferenceNumberFieldToSessionsTable : Migration
	{
		#region Public Methods
		/// <summary>
		/// Reverses logic defined at Up method
		/// </summary>
		public override void Down()
		{

		}

		/// <summary>
		/// Migrates up.
		/// </summary>
		public override void Up()
		{
			DataSet dataSet = null;
			try
			{
				// The using block closes the reader before any update runs.
				using (IDataReader reader = Database.Select("*", "Sessions"))
				{
					dataSet=DataReaderToDataSetConverter.DataReaderToDataSet(reader);
				}
				// Numbers follow the order the rows were read in: rows read as A, B, C get 1, 2
				// and 3.
				int sessionIterator = 1;

				// With no rows, no transaction is begun or committed.
				if (dataSet != null && dataSet.Tables != null && dataSet.Tables.Count > 0
					&& dataSet.Tables[0].Rows != null && dataSet.Tables[0].Rows.Count > 0)
				{
					Database.BeginTransaction();
					foreach (DataRow row in dataSet.Tables[0].Rows)
					{
						// Single quotes are doubled so the id stays one SQL literal, e.g. ab'c
						// becomes 'ab''c'.
						string whereClause = "SessionId='" + row["SessionId"].ToString().Replace("'", "''") + "'";

						// The indexer scopes each call to the named provider, so only the line
						// matching the active database takes effect.
						Database["SqlServer"].Update("Sessions", new string[] { "ReferenceNumber" }, new string[] { sessionIterator.ToString(CultureInfo.InvariantCulture) }, whereClause);
						Database["MySql"].Update("Sessions", new string[] { "ReferenceNumber" }, new string[] { sessionIterator.ToString(CultureInfo.InvariantCulture) }, whereClause);
						Database["Oracle"].Update("Sessions", new string[] { "ReferenceNumber" }, new string[] { sessionIterator.ToString(CultureInfo.InvariantCulture) }, whereClause);

						sessionIterator = sessionIterator + 1;
					}

					// Reached only after every row is updated; any exception skips it and goes to
					// Rollback.
					Database.Commit();
				}
			}
			catch (System.Exception e)
			{
				// A failure rolls back the updates, is logged and is rethrown.
				Database.Rollback();
				Database.Logger = NativeDBLogger.NewNativeDBLogger;

				Database.Logger.Exception(e.Message, e);
				throw;
			}
			finally
			{
				if (dataSet != null) { dataSet.Dispose(); }
			}
		}
		#endregion
	}

	/// <summary>
	/// Sets LockedByUser to 0 on every Sessions row by the same load-then-update pattern, issued
	/// only through the SqlServer provider.
	/// </summary>
	[Migration(20120910131500L)]
	public class UpdateLockedByUserFieldToSessionsTable : Migration
	{
		#region Public Methods
		/// <summary>
		/// Reverses logic defined at Up method
		/// </summary>
		public override void Down()
		{

		}

		/// <summary>
		/// Migrates up.
		/// </summary>
		public override void Up()
		{
			DataSet dataSet = null;
			try
			{
				using (IDataReader reader = Database.Select("*", "Sessions"))
				{
					dataSet = DataReaderToDataSetConverter.DataReaderToDataSet(reader);
				}

				if (dataSet != null && dataSet.Tables != null && dataSet.Tables.Count > 0
					&& dataSet.Tables[0].Rows != null && dataSet.Tables[0].Rows.Count > 0)
				{
					Database.BeginTransaction();
					foreach (DataRow row in dataSet.Tables[0].Rows)
					{
						string whereClause = "SessionId='" + row["SessionId"].ToString().Replace("'", "''") + "'";

						Database["SqlServer"].Update("Sessions", new string[] { "LockedByUser" }, new string[] { "0" }, whereClause);

					}

					Database.Commit();
				}
			}
			catch (System.Exception e)
			{
				Database.Rollback();
				Database.Logger = NativeDBLogger.NewNativeDBLogger;

				Database.Logger.Exception(e.Message, e);
				throw;
			}
			finally
			{
				if (dataSet != null) { dataSet.Dispose(); }
			}
		}
		#endregion
	}
}
