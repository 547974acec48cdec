/*
 * Provides static data access for the integration admin database. It reads settings from the
 * globalvar table and maintains the INTEGRATION and INTEGRATIONHISTORY tables. Every query is
 * built with string.Format, and each value goes through EscapeSqlValue. The DBContext property
 * calls the factory with the admin connection string on every access. Integrations are identified
 * by IntegrationId plus InstanceName. Deletion is a soft delete that sets ISDELETED, and the
 * lookups skip rows where ISDELETED is not NULL. InsertUpdateIntegration looks up that pair first
 * and then either inserts a row or updates the existing row by GUID.
 */
using Dorneno.Integrations.Admin.Entities.IntegrationInformation;
using Dorneno.Integrations.DataLayer;
using log4net;
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Admin.Entities;

namespace Dorneno.Integrations.Admin.Utility
{
    public class IntegrationAdminDBUtility
    {
        private static ILog logger = log4net.LogManager.GetLogger(typeof(IntegrationAdminDBUtility));

        /// <summary>
        /// These are the SessionVariable keys read from globalvar. INSTALLPATH and PACKAGEPATH also
        /// serve as column names in GetIntegrationsFromTable.
        /// </summary>
        private const string WEBSITEID = "WebSiteID";
        private const string SERVERNAME = "ServerName";
        private const string INSTALLPATH = "InstallPath";
        private const string PACKAGEPATH = "PackagePath";
        private const string TEMPPATH = "TempPath";
        private const string BACKUPPATH = "BackupPath";
        private const string DIAINSTALLPATH = "DIAInstallPath";


        public static IDBContext DBContext 
            => 
            DBContextFactory.GetDbContext(ConnectionStringProvider.GetIntegrationAdminConnectionString());

        /// <summary>
        /// Each of these properties runs a new query on every read, since nothing is cached.
        /// </summary>
        public static string WebSiteId => GetGlobalVariable(WEBSITEID);

        public static string ServerName => GetGlobalVariable(SERVERNAME);

        public static string PackagePath => GetGlobalVariable(PACKAGEPATH);

        public static string IntegrationsInstallPath => GetGlobalVariable(INSTALLPATH);

        public static string BackupPath => GetGlobalVariable(BACKUPPATH);

        public static string TempPath => GetGlobalVariable(TEMPPATH);

        public static string DIAInstallPath => GetGlobalVariable(DIAINSTALLPATH);

        /// <summary>
        /// Doubles single quotes, so O'Brien becomes O''Brien inside a quoted literal. A null value
        /// stays null, and string.Format writes it as nothing, so the SQL receives '' rather than
        /// NULL.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return value?.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Returns an empty string when the key has no row. When several rows share the key, only
        /// the first is used. Failures are rethrown with the cause attached as the inner exception.
        /// </summary>
        public static string GetGlobalVariable(string key)
        {
            string val = string.Empty;
            try
            {
                string query = string.Format("select * from globalvar where SessionVariable = '{0}'", EscapeSqlValue(key));

                var results = DBContext.ExecuteSelectQuery(query);

                // A NULL SessionValue converts to an empty string through DBNull's ToString.
                if (results != null && results.Rows.Count > 0)
                    val = results.Rows[0]["SessionValue"].ToString();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw new Exception("Failed to fetch global variable from database.", ex);
            }
            return val;
        }

        public static List<IntegrationEntity> GetIntegrations()
        {
            return GetIntegrations(false);
        }

        /// <summary>
        /// When includeDeleted is false, soft-deleted rows are excluded by requiring ISDELETED to
        /// be NULL.
        /// </summary>
        public static List<IntegrationEntity> GetIntegrations(bool includeDeleted)
        {
            List<IntegrationEntity> integrations = null;
            try
            {
                logger.Debug("GetInstalledIntegrations : Start");
                logger.DebugFormat("IncludeDeleted={0}", includeDeleted);
                string cond = includeDeleted ? string.Empty : " WHERE ISDELETED IS NULL";
                string query = string.Format("SELECT * FROM INTEGRATION{0}", cond);

                var results = DBContext.ExecuteSelectQuery(query);
                integrations = GetIntegrationsFromTable(results);

                // The check avoids looping over the results when debug logging is off.
                if (logger.IsDebugEnabled)
                {
                    if (integrations.IsNotNullAndEmpty())
                    {
                        logger.DebugFormat("Total integrations = {0}", integrations.Count);
                        foreach (var integration in integrations)
                        {
                            logger.DebugFormat("ID:{0} Name:{1} InstanceName={2} Version={3}", integration.IntegrationId, integration.Name, integration.InstanceName, integration.Version);
                        }
                    }
                    else
                    {
                        logger.Debug("No itegration installed yet.");
                    }
                }
                logger.Debug("GetInstalledIntegrations : End");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                // The caller receives only this generic message; the original exception is
                // recorded only in the log.
                throw new Exception("Failed to fetch integrations details from database.");
            }
            return integrations;
        }

        /// <summary>
        /// Returns null when no active row matches the pair. When several match, the first row is
        /// returned.
        /// </summary>
        public static IntegrationEntity GetIntegration(string integrationId, string instanceName)
        {
            IntegrationEntity integration = null;
            try
            {
                logger.Debug("GetIntegration : Start");
                logger.DebugFormat("IntegrationId={0} InstanceName={1}", integrationId, instanceName);
                var query = string.Format(@"SELECT * FROM INTEGRATION WHERE INTEGRATIONID = '{0}' AND INSTANCENAME = '{1}' AND ISDELETED IS NULL", EscapeSqlValue(integrationId), EscapeSqlValue(instanceName));

                var results = DBContext.ExecuteSelectQuery(query);

                var integrations = GetIntegrationsFromTable(results);

                if (integrations.IsNotNullAndEmpty())
                {
                    integration = integrations[0];
                    logger.DebugFormat("Total integration found = {0}", integrations.Count);
                }
                else
                {
                    logger.Debug("No integration found.");
                }
                logger.Debug("GetIntegration : End");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw new Exception("Failed to fetch integration details from database.");
            }
            return integration;
        }

        /// <summary>
        /// The passed object is both changed and returned. On update, its UniqueID is replaced with
        /// the stored GUID. On insert, the caller's UniqueID is written as the GUID, so it must
        /// already be set. Updates change only the version, name and metadata, leaving the install
        /// and package paths as they were.
        /// </summary>
        public static IntegrationEntity InsertUpdateIntegration(IntegrationEntity integration)
        {
            logger.Debug("InsertUpdateIntegration : Start");
            var oldIntegration = GetIntegration(integration.IntegrationId, integration.InstanceName);

            if (oldIntegration == null)
            {
                InsertIntegration(integration);
            }
            else
            {
                integration.UniqueID = oldIntegration.UniqueID;
                UpdateIntegration(integration);
            }
            logger.Debug("InsertUpdateIntegration : End");
            return integration;
        }

        /// <summary>
        /// Returns null when no active row matches. A row that is already soft-deleted is not
        /// found, so deleting twice returns null the second time.
        /// </summary>
        public static IntegrationEntity DeleteIntegration(IntegrationEntity integration)
        {
            IntegrationEntity deletedIntegration = null;
            logger.Debug("DeleteIntegration : Start");
            var integrationToDelete = GetIntegration(integration.IntegrationId, integration.InstanceName);
            if (integrationToDelete != null)
            {
                DeleteIntegration(integrationToDelete.UniqueID);
                deletedIntegration = integrationToDelete;
            }
            logger.Debug("DeleteIntegration : End");
            return deletedIntegration;
        }

        /// <summary>
        /// Marks the row as deleted instead of removing it. Returns the number of affected rows,
        /// which is 0 when the GUID is unknown.
        /// </summary>
        public static int DeleteIntegration(string guid)
        {
            var query = string.Format(@"UPDATE INTEGRATION SET ISDELETED='TRUE' WHERE GUID = '{0}'", EscapeSqlValue(guid));
            var deletedRows = DBContext.ExecuteNonQuery(query);

            logger.DebugFormat("Deleted records = {0}", deletedRows);
            return deletedRows;
        }

        /// <summary>
        /// Errors are logged and swallowed, so a failure to write history never stops the calling
        /// install, uninstall, repair or cleanup step.
        /// </summary>
        public static void InsertIntegrationHistory(IntegrationHistoryEntity integrationHistory)
        {
            try
            {
                logger.Debug("InsertIntegrationHistory : Start");
                // ActionDate is written using the current culture's default date format.
                string sql = string.Format("INSERT INTO INTEGRATIONHISTORY (GUID, INSTALLATIONID, VERSION, ACTION, ACTIONDATE) VALUES ('{0}','{1}','{2}','{3}','{4}')",
                EscapeSqlValue(integrationHistory.UniqueID), EscapeSqlValue(integrationHistory.InstallationId), EscapeSqlValue(integrationHistory.Version), EscapeSqlValue(integrationHistory.Action.ToString()), EscapeSqlValue(integrationHistory.ActionDate.ToString()));
                DBContext.ExecuteNonQuery(sql);
                logger.Debug("InsertIntegrationHistory : End");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Field&lt;string&gt; turns a NULL column value into null. A missing column, or a column
        /// that is not a string type, throws.
        /// </summary>
        private static List<IntegrationEntity> GetIntegrationsFromTable(DataTable dataTableIntegration)
        {
            logger.Debug("GetIntegrationsFromTable : Start");
            List<IntegrationEntity> integrations = null;
            var integrationQuery = (from s in dataTableIntegration.AsEnumerable()
                                    select new IntegrationEntity
                                    {
                                        UniqueID = s.Field<string>("GUID"),
                                        IntegrationId = s.Field<string>("IntegrationId"),
                                        InstanceName = s.Field<string>("InstanceName"),
                                        Version = s.Field<string>("Version"),
                                        Name = s.Field<string>("Name"),
                                        InstallPath = s.Field<string>(INSTALLPATH),
                                        PackagePath = s.Field<string>(PACKAGEPATH),
                                        MetadataXml = s.Field<string>("MetadataXml"),
                                        IsDeleted = s.Field<string>("IsDeleted")
                                    });

            integrations = integrationQuery.ToList<IntegrationEntity>();
            logger.Debug("GetIntegrationsFromTable : End");
            return integrations;
        }

        /// <summary>
        /// ISDELETED is left out of the insert, so the new row counts as active for the lookups.
        /// </summary>
        private static void InsertIntegration(IntegrationEntity integration)
        {
            logger.Debug("InsertIntegration : Start");
            string sql = string.Format("INSERT INTO INTEGRATION (GUID, INTEGRATIONID, INSTANCENAME, VERSION, NAME, INSTALLPATH, PACKAGEPATH, METADATAXML) VALUES ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')",
                EscapeSqlValue(integration.UniqueID), EscapeSqlValue(integration.IntegrationId), EscapeSqlValue(integration.InstanceName), EscapeSqlValue(integration.Version), EscapeSqlValue(integration.Name), EscapeSqlValue(integration.InstallPath), EscapeSqlValue(integration.PackagePath), EscapeSqlValue(integration.MetadataXml));
            DBContext.ExecuteNonQuery(sql);
            logger.Debug("InsertIntegration : End");
        }

        private static void UpdateIntegration(IntegrationEntity integration)
        {
            logger.Debug("UpdateIntegration : Start");
            var query = string.Format(@"UPDATE INTEGRATION SET VERSION='{0}', NAME='{1}', METADATAXML='{2}' WHERE GUID = '{3}'", EscapeSqlValue(integration.Version), EscapeSqlValue(integration.Name), EscapeSqlValue(integration.MetadataXml), EscapeSqlValue(integration.UniqueID));
            var updateCount = DBContext.ExecuteNonQuery(query);
            // Zero affected rows, for example when the row was deleted between the lookup and this
            // update, is treated as a failure.
            if (updateCount <= 0)
                throw new Exception("Failed to update integration details.");
            logger.Debug("UpdateIntegration : End");
        }
    }
}
