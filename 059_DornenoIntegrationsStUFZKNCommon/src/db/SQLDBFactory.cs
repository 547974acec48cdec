/*
 * Returns a database context built from the integration connection string. It asks
 * DBContextFactory anew on every call and keeps the result in a shared static field.
 */
using System;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DataLayer;
using log4net;

namespace Dorneno.Integrations.StUFZKN.Common.db
{
    /// <summary>
    /// Class to create the database instance based on the configuration
    /// </summary>
    public static class SQLDBFactory
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SQLDBFactory));
        /// <summary>
        /// The field is shared across calls, so a failed call returns the context from the last
        /// success, or null if there was none.
        /// </summary>
        static IDBContext dbContext;

        /// <summary>
        /// get Database context instance
        /// </summary>
        /// <returns></returns>
        public static IDBContext GetInstance()
        {
            try
            {
                // A null context makes the GetType log line throw, which the catch logs, and null
                // is returned.
                dbContext = DBContextFactory.GetDbContext(
                    ConnectionStringProvider.GetIntegrationDBConnectionString(BootStraper.configurationSettingManager));

                Logger.DebugFormat("{0} instance is created.", dbContext.GetType());
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to create connection instance. Error:{0}", ex.Message);
            }

            return dbContext;
        }
    }
}
