using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Dorneno.DornenoApp;
using Dorneno.Search.Entities;

namespace Dorneno.Ztc.D5SyncCore
{
    /// <summary>
    /// Manages custom itemfields
    /// </summary>
    public class ItemFieldManager
    {
        private App m_App;

        public ItemFieldManager(App app)
        {
            m_App = app;
        }

        /// <summary>
        /// Checks if a field is present on the ITEM table
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <returns></returns>
        internal bool FieldIsPresentInItemTable(string sFieldName)
        {
            return m_App.Item.IsItemField(sFieldName);
        }

        /// <summary>
        /// Enumerates available field creators.
        /// 
        /// SQL Server
        /// - SqlServerFieldCreator
        /// - SqlServerFulltextFieldCreator
        /// 
        /// Oracle
        /// - OracleFieldCreator
        /// 
        /// ElasticSearch
        /// - ElasticFieldCreator
        /// </summary>
        /// <returns></returns>
        internal IEnumerable<IFieldCreator> GetFieldCreators()
        {
            var lstFieldCreator = new List<IFieldCreator>();

            // When the extra item fields option is off, an empty list is returned.
            // EnsureFieldIsAvailable then creates nothing and reports failure.
            if (!m_App.Config.ZtcAddExtraItemFields)
            {
                return lstFieldCreator;
            }

            // SQL Server full text is used only when no external search engine is configured.
            var useSqlServerFullText = m_App.Config.ExternalSearchEngine == Dorneno.Search.Enums.ExternalSearchEngineType.None &&
                                       m_App.DataConn.FullTextEnabled;

            switch (m_App.DataConn.DbType)
            {
                case DornenoApp.Db.DbProvider.SqlServer:
                    // standard fieldcreator needs to run always
                    lstFieldCreator.Add(new SqlServerFieldCreator());

                    // add fulltext creator only when fulltext is enabled
                    if (useSqlServerFullText)
                    {
                        lstFieldCreator.Add(new SqlServerFulltextFieldCreator());
                    }
                    break;
                case DornenoApp.Db.DbProvider.OracleOciDotNet:
                case DornenoApp.Db.DbProvider.OracleOledb:
                    lstFieldCreator.Add(new OracleFieldCreator());
                    break;
            }

            // This is independent of the database type, so Elasticsearch is added alongside the
            // SQL Server or Oracle creator.
            if (m_App.Config.ExternalSearchEngine == Dorneno.Search.Enums.ExternalSearchEngineType.ElasticSearch)
            {
                lstFieldCreator.Add(new ElasticFieldCreator());
            }

            return lstFieldCreator;
        }

        /// <summary>
        /// Ensures a given field is present on the ITEM table by performing 
        /// database CreateField statements via all the different field creators.
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <param name="lstCreators"></param>
        /// <returns></returns>
        public bool EnsureFieldIsAvailable(string sFieldName, IEnumerable<IFieldCreator> lstCreators = null)
        {
            try
            {
                if (FieldIsPresentInItemTable(sFieldName))
                {
                    return true;
                }

                // A null list means the defaults for this environment. An empty list is not null
                // and goes on to the creation step.
                if (lstCreators == null)
                {
                    lstCreators = GetFieldCreators();
                }

                if (lstCreators == null)
                {
                    Trace.WriteLine("No field creators available for this environment", "WARNING");
                    return false;
                }

                // bSuccess stays null when no creator runs, so an empty list returns false.
                bool? bSuccess = null;

                // actually create the field
                foreach (IFieldCreator creator in lstCreators)
                {
                    creator.App = m_App;
                    bool bResult = creator.AddItemField(sFieldName);
                    // Note that a true result is traced as WARNING and a false one as ERROR.
                    Trace.WriteLine(string.Format("ItemField creation for field {0} on {1}: result {2}", sFieldName, creator.GetType().ToString(), bResult.ToString()), bResult ? "WARNING" : "ERROR");

                    // don't mark as error/notsuccess for non-critical errors
                    if (!bResult && !creator.CriticalError)
                    {
                        bResult = true;
                    }

                    if (!bSuccess.HasValue)
                    {
                        bSuccess = bResult;
                    }

                    // XJVHIC-1065
                    if (!bResult)
                    {
                        bSuccess = false;
                    }
                }

                // The field cache is reset only on success, so the next FieldIsPresentInItemTable
                // call sees the new column.
                if (bSuccess == true)
                {
                    m_App.Item.ResetItemFieldsCache();
                }

                return bSuccess == true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }
    }

    /// <summary>
    /// Base implementation for itemfield creators
    /// </summary>
    abstract class BaseFieldCreator : IFieldCreator
    {
        private App m_App;
        public abstract bool AddItemField(string sFieldName);
        public abstract bool CriticalError { get; }

        public App App { get { return m_App; } set { m_App = value; } }

        /// <summary>
        /// Checks that a field name is a plain identifier that can be used in a DDL statement
        /// </summary>
        protected static bool IsValidFieldName(string sFieldName)
        {
            // Only plain identifiers are allowed, because the name is put straight into DDL text.
            // For example "CASE_2" passes and "CASE-2" fails.
            return !string.IsNullOrEmpty(sFieldName) && Regex.IsMatch(sFieldName, "^[A-Za-z_][A-Za-z0-9_]*$");
        }
    }

    /// <summary>
    /// Extends BaseFieldCreator capabilities with database type resolution
    /// </summary>
    abstract class SqlServerCreator : BaseFieldCreator
    {
        /// <summary>
        /// returns a database type that can be used on CREATE TABLE statements
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <returns></returns>
        protected string GetDatabaseFieldType(string sFieldName)
        {
            // Any field type not listed gives null, and that null ends up as empty text in the
            // ALTER statement.
            switch (App.ItemFieldType(sFieldName))
            {
                case App.FieldType.fldTYPE_BOOL:
                    return "CHAR(1)";
                case App.FieldType.fldTYPE_CHAR:
                    return "VARCHAR(250)";
                case App.FieldType.fldTYPE_DBL:
                    return "NUMERIC(12,2)";
                case App.FieldType.fldTYPE_DATE:
                    return "DATETIME";
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Extends BaseFieldCreator capabilities with database type resolution
    /// </summary>
    abstract class OracleCreator : BaseFieldCreator
    {
        /// <summary>
        /// returns a database type that can be used on CREATE TABLE statements
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <returns></returns>
        protected string GetDatabaseFieldType(string sFieldName)
        {
            switch (App.ItemFieldType(sFieldName))
            {
                case App.FieldType.fldTYPE_BOOL:
                    return "CHAR(1)";
                case App.FieldType.fldTYPE_CHAR:
                    return "VARCHAR(250)";
                case App.FieldType.fldTYPE_DBL:
                    return "NUMBER(12,2)";
                case App.FieldType.fldTYPE_DATE:
                    return "DATE";
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Parent class, signals everyone that this is the standard creator
    /// </summary>
    class SqlServerFieldCreator : SqlServerCreator
    {
        /// <summary>
        /// A failure to add the column makes EnsureFieldIsAvailable return false.
        /// </summary>
        public override bool CriticalError { get { return true; } }

        public override bool AddItemField(string sFieldName)
        {
            if (!IsValidFieldName(sFieldName))
            {
                return false;
            }

            string sql = string.Format("ALTER TABLE ITEM ADD {0} {1} NULL", sFieldName, GetDatabaseFieldType(sFieldName));
            // The row count is ignored here, because ALTER TABLE affects no rows. Success means
            // only that no exception was thrown.
            App.DataConn.SqlExec(sql);
            return true;
        }
    }

    /// <summary>
    /// Extends the functionality to support fulltext index fields.
    /// </summary>
    class SqlServerFulltextFieldCreator : SqlServerCreator
    {
        public override bool CriticalError { get { return false; } }

        public override bool AddItemField(string sFieldName)
        {
            // bail out when not a text field
            if (App.ItemFieldType(sFieldName) != App.FieldType.fldTYPE_CHAR)
            {
                return true;
            }

            if (!IsValidFieldName(sFieldName))
            {
                return false;
            }

            string sql = string.Format("ALTER FULLTEXT INDEX ON ITEM ADD ({0}) WITH NO POPULATION", sFieldName);
            // Success depends on a positive affected-row count reported for the DDL.
            return App.DataConn.SqlExec(sql) > 0;
        }
    }

    class OracleFieldCreator : OracleCreator
    {
        public override bool CriticalError { get { return true; } }

        public override bool AddItemField(string sFieldName)
        {
            if (!IsValidFieldName(sFieldName))
            {
                return false;
            }

            string sql = string.Format("ALTER TABLE ITEM ADD {0} {1} NULL", sFieldName, GetDatabaseFieldType(sFieldName));
            App.DataConn.SqlExec(sql);
            return true;
        }
    }

    class ElasticFieldCreator : BaseFieldCreator
    {
        public override bool CriticalError { get { return false; } }
        public override bool AddItemField(string sFieldName)
        {
            // The field type is not sent to the index. The call always returns true unless it
            // throws.
            App.ExternalSearchEngineServiceClient.AddFieldToIndex(new AddFieldToIndexRequest() { FieldName = sFieldName });
            return true;
        }
    }
}
