/*
 * Builds an IDBContext for the integration database from the configured connection string. Each
 * call creates a new context and stores it in a static field; if creation throws, the error is
 * logged and the context from the last successful call is returned, or null if none succeeded.
 */
using System;
using System.Reflection;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DataLayer;
using log4net;

namespace Dorneno.Integrations.StUFLVO.Common.SQL
{
    public static class SQLDBFactory
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static IDBContext dbContext;
        public static IDBContext GetInstance()
        {
            try
            {
                string integrationDBConnectionString = ConnectionStringProvider.GetIntegrationDBConnectionString(BootStraper.configurationSettingManager);
                dbContext = DBContextFactory.GetDbContext(integrationDBConnectionString);
                logger.DebugFormat("{0} instance is created.", dbContext.GetType());
            }
            catch (Exception ex)
            {
                logger.ErrorFormat("Failed to create connection instance. Error:{0}", ex.Message);
            }
            return dbContext;
        }
    }
}
