/*
 * Holds data migrations over ApplicationSettings, ConfigurationVariable and CultureString, plus an
 * internal helper that copies an IDataReader into a detached DataSet. The two settings migrations
 * select rows by ValueType, load them through the helper, rewrite each row's SettingValue XML in a
 * private method and write it back by ApplicationSettingId inside one transaction. The XML methods
 * log their own errors and return the input unchanged. The rename migrations issue fixed updates
 * per provider, and the last migration empties CultureString. Every Up that begins a transaction
 * rolls back and rethrows on failure, and every Down is empty.
 */
using System;
using System.Data;
using System.Globalization;
using System.Xml;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Static-only helper; the private constructor keeps it from being instantiated.
    /// </summary>
    internal class DataReaderToDataSetConverter
    {
        private DataReaderToDataSetConverter()
        {
        }

        /// <summary>
        /// Builds one DataTable whose columns copy the reader's names and field types, loads every
        /// remaining row, and wraps it in a new DataSet. The reader is only read forward and is not
        /// closed here, so callers close it. A reader with no rows gives a table with columns but
        /// zero rows.
        /// </summary>
        internal static DataSet DataReaderToDataSet(IDataReader reader)
        {
            DataTable dataTable;
            int noOfColumns;
            object[] row;
            DataSet dataSet;

            dataTable = new DataTable();
            // Invariant locale keeps comparisons and formatting in the table independent of the
            // machine culture.
            dataTable.Locale = CultureInfo.InvariantCulture;

            noOfColumns = reader.FieldCount;
            for (int i = 0; i < noOfColumns; i++)
            {
                dataTable.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
            }

            // BeginLoadData suspends notifications, index maintenance and constraints until
            // EndLoadData, which checks constraints once.
            dataTable.BeginLoadData();
            // One buffer serves every row: GetValues overwrites it and LoadDataRow copies its
            // values into a new row, so earlier rows keep their values.
            row = new object[noOfColumns];
            while (reader.Read())
            {
                reader.GetValues(row);
                // Passing true accepts changes, so loaded rows are Unchanged rather than Added;
                // with no primary key each row is appended.
                dataTable.LoadDataRow(row, true);
            }

            dataTable.EndLoadData();
            dataSet = new DataSet();
            dataSet.Locale = CultureInfo.InvariantCulture;
            dataSet.Tables.Add(dataTable);

            if (dataTable != null)
            {
                dataTable.Dispose();
            }

            return dataSet;
        }
    }

	/// <summary>
	/// Provides logic for updating the column sorting application settings
	/// </summary>
	[Migration(20120525151500L)]
	public class UpdateApplicationSortingColumnSettingEntry : Migration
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
                using (IDataReader reader = Database.Select("*", "ApplicationSettings", "ValueType=7"))
                {
                    dataSet = DataReaderToDataSetConverter.DataReaderToDataSet(reader);
                }

                // When no setting matches, no transaction is opened and nothing is written.
                if (dataSet != null && dataSet.Tables != null && dataSet.Tables.Count > 0
                    && dataSet.Tables[0].Rows != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    Database.BeginTransaction();
                    foreach (DataRow row in dataSet.Tables[0].Rows)
                    {
                        // The result equals the stored value when nothing needed changing or
                        // parsing failed; the row is written either way.
                        string columnSortingSettingXml = UpdateColumnSortingSettingXml(row["SettingValue"].ToString());
                        // Single quotes are doubled so the id stays one SQL literal.
                        string whereClause = "ApplicationSettingId='" + row["ApplicationSettingId"].ToString().Replace("'", "''") + "'";

                        // The indexer scopes each call to the named provider, so only the line for
                        // the active database takes effect.
                        Database["SqlServer"].Update("ApplicationSettings", new string[] { "SettingValue" }, new string[] { columnSortingSettingXml }, whereClause);
                        Database["MySql"].Update("ApplicationSettings", new string[] { "SettingValue" }, new string[] { columnSortingSettingXml }, whereClause);
                        Database["Oracle"].Update("ApplicationSettings", new string[] { "SettingValue" }, new string[] { columnSortingSettingXml }, whereClause);
                    }

	                Database.Commit();
                }
            }
            catch (System.Exception e)
            {
                // A failure anywhere is logged, rolled back and rethrown, so the migration does
                // not count as applied.
                Database.Logger = NativeDBLogger.NewNativeDBLogger;

                // Logging comes before Rollback, so the exception is recorded even if the rollback
                // itself throws.
                Database.Logger.Exception(e.Message, e);
                Database.Rollback();
                throw;
            }
            finally
            {
                // Runs on success and failure; dataSet is still null if the select failed.
                if (dataSet != null) { dataSet.Dispose(); }
            }
        }

        /// <summary>
        /// Gives each RelatedColumn under Column/SortOrder that lacks an Order attribute a
        /// sequential Order, counting only the ones it adds. For three nodes where only the second
        /// has Order=5, the first gets Order=1, the second keeps 5 and the third gets Order=2. The
        /// input comes back unchanged when it is null or empty, has no matching nodes, needs no
        /// change or fails to parse.
        /// </summary>
        private string UpdateColumnSortingSettingXml(string columnSortingXml)
		{
			string newColumnSortingXml = columnSortingXml;
            try
            {
                if (!string.IsNullOrEmpty(columnSortingXml))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(columnSortingXml);
                    if (xmlDocument != null)
                    {
                        // The leading // finds this path at any depth, not only under the root.
                        XmlNodeList xmlNodeList = xmlDocument.SelectNodes("//Column/SortOrder/RelatedColumn");
                        if (xmlNodeList != null && xmlNodeList.Count > 0)
                        {
                            int orderCounter = 1;
                            // The document is reserialized only when an attribute was added, so
                            // untouched values keep their exact original text.
                            bool isContentUpdated = false;
                            foreach (XmlNode node in xmlNodeList)
                            {
                                if (node.Attributes["Order"] == null)
                                {
                                    // An attribute must be created by the owning document before
                                    // it can be appended to one of its nodes.
                                    XmlAttribute orderAttribute = node.OwnerDocument.CreateAttribute("Order");
                                    // Invariant formatting writes the counter as plain digits
                                    // whatever the machine culture.
                                    orderAttribute.Value = orderCounter.ToString(CultureInfo.InvariantCulture);

                                    node.Attributes.Append(orderAttribute);
                                    orderCounter = orderCounter + 1;
                                    isContentUpdated = true;
                                }
                            }

                            if (isContentUpdated)
                            {
                                newColumnSortingXml = xmlDocument.OuterXml;
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Errors are logged and swallowed; newColumnSortingXml still holds the input, so
                // the caller gets the original string.
                Database.Logger = NativeDBLogger.NewNativeDBLogger;

                Database.Logger.Exception(e.Message, e);
            }
			return newColumnSortingXml;
		}
		#endregion
	}

    /// <summary>
    /// Provides logic for updating ApplicationActiveIntegrationSettingEntry migration
    /// </summary>
    [Migration(20120525161500L)]
    public class UpdateApplicationActiveIntegrationSettingEntry : Migration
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
                using (IDataReader reader = Database.Select("*", "ApplicationSettings", "ValueType=9"))
                {
                    dataSet = DataReaderToDataSetConverter.DataReaderToDataSet(reader);
                }

                // When no setting matches, no transaction is opened.
                if (dataSet != null && dataSet.Tables != null && dataSet.Tables.Count > 0
                    && dataSet.Tables[0].Rows != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    Database.BeginTransaction();
                    foreach (DataRow row in dataSet.Tables[0].Rows)
                    {
                        // An unchanged result is still written back to the row.
                        string activeIntegrationSettingXml = UpdateActiveIntegrationSettingXml(row["SettingValue"].ToString());
                        string whereClause = "ApplicationSettingId='" + row["ApplicationSettingId"].ToString().Replace("'", "''") + "'";

                        Database["SqlServer"].Update("ApplicationSettings", new string[] { "SettingValue" }, new string[] { activeIntegrationSettingXml }, whereClause);
                        Database["MySql"].Update("ApplicationSettings", new string[] { "SettingValue" }, new string[] { activeIntegrationSettingXml }, whereClause);
                        Database["Oracle"].Update("ApplicationSettings", new string[] { "SettingValue" }, new string[] { activeIntegrationSettingXml }, whereClause);
                    }

	                Database.Commit();
                }
            }
            catch (System.Exception e)
            {
                Database.Logger = NativeDBLogger.NewNativeDBLogger;

                Database.Logger.Exception(e.Message, e);
                Database.Rollback();
                throw;
            }
            finally
            {
                if (dataSet != null) { dataSet.Dispose(); }
            }
        }

        /// <summary>
        /// Flattens each ParentHandler/ChildHandler element: attributes of its first child node are
        /// copied onto the ChildHandler, with Value renamed to HandlerEnabled, and that child is
        /// removed. A ChildHandler whose first child has Value=true and Name=a ends with
        /// HandlerEnabled=true and Name=a and no longer holds that child. Further children stay
        /// where they are.
        /// </summary>
        private string UpdateActiveIntegrationSettingXml(string activeIntegrationXml)
        {
            string newActiveIntegrationXml = activeIntegrationXml;
            try
            {
                if (!string.IsNullOrEmpty(activeIntegrationXml))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(activeIntegrationXml);
                    if (xmlDocument != null)
                    {
                        bool isContentUpdated = false;
                        XmlNodeList xmlNodeList = xmlDocument.SelectNodes("//ParentHandler/ChildHandler");
                        if (xmlNodeList != null && xmlNodeList.Count > 0)
                        {
                            foreach (XmlNode node in xmlNodeList)
                            {
                                // ChildHandler elements without children are left untouched.
                                if (node.HasChildNodes)
                                {
                                    isContentUpdated = true;
                                    // Only the first child is read and removed; if it is not an
                                    // element its Attributes is null, the loop throws and the
                                    // catch returns the original XML.
                                    XmlNode childNode = node.ChildNodes[0];
                                    foreach (XmlAttribute childNodeAttribute in childNode.Attributes)
                                    {
                                        XmlAttribute newAttribute;
                                        // The name match ignores case, so value or VALUE also map
                                        // to HandlerEnabled.
                                        if (string.Compare("Value", childNodeAttribute.LocalName, StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            newAttribute = node.OwnerDocument.CreateAttribute("HandlerEnabled");
                                            newAttribute.Value = childNodeAttribute.Value;
                                        }
                                        else
                                        {
                                            newAttribute = node.OwnerDocument.CreateAttribute(childNodeAttribute.LocalName);
                                            newAttribute.Value = childNodeAttribute.Value;
                                        }
                                        // An attribute already on the ChildHandler wins, and the
                                        // copy is dropped rather than overwriting it.
                                        if (node.Attributes[newAttribute.LocalName] == null)
                                        {
                                            node.Attributes.Append(newAttribute);
                                        }
                                    }
                                    // Removal waits until all attributes are copied, so none are
                                    // lost.
                                    node.RemoveChild(childNode);
                                }
                            }

                            if (isContentUpdated)
                            {
                                newActiveIntegrationXml = xmlDocument.OuterXml;
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any failure, including a parse error, is logged; the result is assigned only
                // after every node is processed, so the stored XML comes back untouched rather
                // than half converted.
                Database.Logger = NativeDBLogger.NewNativeDBLogger;

                Database.Logger.Exception(e.Message, e);
            }
            return newActiveIntegrationXml;
        }
        #endregion
    }

	/// <summary>
	/// Provides logic for updating ConfigurationVariable table migration
	/// </summary>
	[Migration(20110412131500L)]
	public class UpdateConfigurationVariableEntry : Migration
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
			// Errors roll back the transaction and are rethrown, so a failed rename is not
			// recorded as applied.
			try
			{
				// Each provider gets the same three Fqdn renames. Comparing upper(Fqdn) with an
				// upper-case literal matches the old value in any letter case, and the new value
				// is written in mixed case. Renamed rows no longer match, so a second run changes
				// nothing.
				Database.BeginTransaction();
				Database["SqlServer"].Update(
					"ConfigurationVariable",
					new string[] { "Fqdn" },
					new string[] { "Dorneno.Kcs.Handlers.FaqHandlers.Cdr" },
					"upper(Fqdn)='DORNENO.KCS.HANDLERS.FAQHANDLERS.NATIVE'");
				Database["SqlServer"].Update(
					"ConfigurationVariable",
					new string[] { "Fqdn" },
					new string[] { "Dorneno.Kcs.Handlers.EmployeeHandlers.Cdr" },
					"upper(Fqdn)='DORNENO.KCS.HANDLERS.EMPLOYEEHANDLERS.NATIVE'");
				Database["SqlServer"].Update(
					"ConfigurationVariable",
					new string[] { "Fqdn" },
					new string[] { "Dorneno.Kcs.Handlers.TaskHandlers.Cdr" },
					"upper(Fqdn)='DORNENO.KCS.HANDLERS.TASKHANDLERS.NATIVE'");

				Database["MySql"].Update(
					"ConfigurationVariable",
					new string[] { "Fqdn" },
					new string[] { "Dorneno.Kcs.Handlers.FaqHandlers.Cdr" },
					"upper(Fqdn)='DORNENO.KCS.HANDLERS.FAQHANDLERS.NATIVE'");
				Database["MySql"].Update(
					"ConfigurationVariable",
					new string[] { "Fqdn" },
					new string[] { "Dorneno.Kcs.Handlers.EmployeeHandlers.Cdr" },
					"upper(Fqdn)='DORNENO.KCS.HANDLERS.EMPLOYEEHANDLERS.NATIVE'");
				Database["MySql"].Update(
					"ConfigurationVariable",
					new string[] { "Fqdn" },
					new string[] { "Dorneno.Kcs.Handlers.TaskHandlers.Cdr" },
					"upper(Fqdn)='DORNENO.KCS.HANDLERS.TASKHANDLERS.NATIVE'");

				Database["Oracle"].Update(
					"ConfigurationVariable",
					new string[] { "Fqdn" },
					new string[] { "Dorneno.Kcs.Handlers.FaqHandlers.Cdr" },
					"upper(Fqdn)='DORNENO.KCS.HANDLERS.FAQHANDLERS.NATIVE'");
				Database["Oracle"].Update(
					"ConfigurationVariable",
					new string[] { "Fqdn" },
					new string[] { "Dorneno.Kcs.Handlers.EmployeeHandlers.Cdr" },
					"upper(Fqdn)='DORNENO.KCS.HANDLERS.EMPLOYEEHANDLERS.NATIVE'");
				Database["Oracle"].Update(
					"ConfigurationVariable",
					new string[] { "Fqdn" },
					new string[] { "Dorneno.Kcs.Handlers.TaskHandlers.Cdr" },
					"upper(Fqdn)='DORNENO.KCS.HANDLERS.TASKHANDLERS.NATIVE'");

				Database.Commit();

			}
			catch { Database.Rollback(); throw; }
		}

		#endregion
	}

	/// <summary>
	/// Provides logic for updating ConfigurationVariable table migration
	/// </summary>
	[Migration(20150614134500L)]
	public class UpdateCVForLdapUserEntry : Migration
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
			try
			{
				Database.BeginTransaction();

				// Runs through Database itself rather than a named provider, so it goes to
				// whichever database is active, and it compares Name and Fqdn without upper().
				Database.ExecuteNonQuery("Update ConfigurationVariable set Name='LDAPCACHEALLQUERY' where Name='LDAPQUERYTEMPLATE' and Fqdn='Dorneno.Kcs.Handlers.UserHandlers.Ldap'");

				Database.Commit();
			}
			catch { Database.Rollback(); throw; }
		}

		#endregion
	}

	/// <summary>
	/// Provides logic for updating CultureString table migration
	/// </summary>
	[Migration(20110412131600L)]
	public class UpdateCultureStringEntry : Migration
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
			// As with the configuration renames, failures are rolled back and rethrown.
			try
			{
				// Same pattern as the Fqdn renames, applied to the StringId keys of three handler
				// setting names; case-insensitive matching and idempotence hold the same way.
				Database.BeginTransaction();
				Database["SqlServer"].Update(
					"CultureString",
					new string[] { "StringId"},
					new string[] { "Dorneno.Kcs.Handlers.EmployeeHandlers.Cdr.HandlerSettingName" },
					"upper(StringId)='DORNENO.KCS.HANDLERS.EMPLOYEEHANDLERS.NATIVE.HANDLERSETTINGNAME'");
				Database["SqlServer"].Update(
					"CultureString",
					new string[] { "StringId" },
					new string[] { "Dorneno.Kcs.Handlers.TaskHandlers.Cdr.HandlerSettingName" },
					"upper(StringId)='DORNENO.KCS.HANDLERS.TASKHANDLERS.NATIVE.HANDLERSETTINGNAME'");
				Database["SqlServer"].Update(
					"CultureString",
					new string[] { "StringId" },
					new string[] { "Dorneno.Kcs.Handlers.FaqHandlers.Cdr.HandlerSettingName" },
					"upper(StringId)='DORNENO.KCS.HANDLERS.FAQHANDLERS.NATIVE.HANDLERSETTINGNAME'");

				Database["MySql"].Update(
					"CultureString",
					new string[] { "StringId" },
					new string[] { "Dorneno.Kcs.Handlers.EmployeeHandlers.Cdr.HandlerSettingName" },
					"upper(StringId)='DORNENO.KCS.HANDLERS.EMPLOYEEHANDLERS.NATIVE.HANDLERSETTINGNAME'");
				Database["MySql"].Update(
					"CultureString",
					new string[] { "StringId" },
					new string[] { "Dorneno.Kcs.Handlers.TaskHandlers.Cdr.HandlerSettingName" },
					"upper(StringId)='DORNENO.KCS.HANDLERS.TASKHANDLERS.NATIVE.HANDLERSETTINGNAME'");
				Database["MySql"].Update(
					"CultureString",
					new string[] { "StringId" },
					new string[] { "Dorneno.Kcs.Handlers.FaqHandlers.Cdr.HandlerSettingName" },
					"upper(StringId)='DORNENO.KCS.HANDLERS.FAQHANDLERS.NATIVE.HANDLERSETTINGNAME'");

				Database["Oracle"].Update(
					"CultureString",
					new string[] { "StringId" },
					new string[] { "Dorneno.Kcs.Handlers.EmployeeHandlers.Cdr.HandlerSettingName" },
					"upper(StringId)='DORNENO.KCS.HANDLERS.EMPLOYEEHANDLERS.NATIVE.HANDLERSETTINGNAME'");
				Database["Oracle"].Update(
					"CultureString",
					new string[] { "StringId" },
					new string[] { "Dorneno.Kcs.Handlers.TaskHandlers.Cdr.HandlerSettingName" },
					"upper(StringId)='DORNENO.KCS.HANDLERS.TASKHANDLERS.NATIVE.HANDLERSETTINGNAME'");
				Database["Oracle"].Update(
					"CultureString",
					new string[] { "StringId" },
					new string[] { "Dorneno.Kcs.Handlers.FaqHandlers.Cdr.HandlerSettingName" },
					"upper(StringId)='DORNENO.KCS.HANDLERS.FAQHANDLERS.NATIVE.HANDLERSETTINGNAME'");

				Database.Commit();

			}
			catch { Database.Rollback(); throw; }
		}

		#endregion
	}

	/// <summary>
	/// Provides logic for clearing the culture strings
	/// </summary>
	[Migration(20160106125000L)]
	public class ClearCultureStrings : Migration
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
			try
			{
				Database.BeginTransaction();

				// Deletes every CultureString row with no filter, including the StringId values
				// renamed by the earlier culture string migration.
				Database.ExecuteNonQuery("Delete From CultureString");

				Database.Commit();
			}
			catch { Database.Rollback(); throw; }
		}

		#endregion
	}
}
