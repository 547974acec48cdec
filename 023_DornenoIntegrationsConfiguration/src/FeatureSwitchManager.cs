/*
 * Decides whether a feature is on. The first source is a cached value stored under "FTSWITCH_"
 * plus the switch name, then a GlobalVar row in the admin database, then the switch default. A
 * value read from the database, or the default chosen after a successful query, is cached with no
 * expiration, so later changes are seen only after that cache entry goes away.
 */
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.DataLayer;
using log4net;
using System;
using System.Reflection;

namespace Dorneno.Integrations.Configuration
{
    public class FeatureSwitchManager : IFeatureSwitchManager
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private const string SWITCHPREFIX = "FTSWITCH_";

        public FeatureSwitchManager()
        {
        }

        /// <summary>
        /// A null featureSwitch throws NullReferenceException at the first line, outside the try.
        /// Any later exception is logged and the default is returned.
        /// </summary>
        public bool IsFeatureEnabled(FeatureSwitch featureSwitch)
        {
            bool valueReturned = featureSwitch.DefaultValue;
            try
            {
                string key = $"{SWITCHPREFIX}{featureSwitch.Name}";

                object value = CacheManager.Get<object>($"{key}");
                if (value != null)
                {
                    // A non-bool object stored under this key throws InvalidCastException here,
                    // and the catch returns the default.
                    valueReturned = (bool)value;
                    return valueReturned;
                }

                string appConfigAdminDBConnectionString = ConnectionStringProvider.GetIntegrationAdminConnectionString();
                // Nothing is cached on this path or when no dbContext is returned, so every call
                // retries the database.
                if (string.IsNullOrEmpty(appConfigAdminDBConnectionString))
                {
                    logger.Warn(string.Format($"Unable to retrieve JIA admin database connection string. Returning {valueReturned} for {key}"));
                    return valueReturned;
                }

                IDBContext dbContext = DBContextFactory.GetDbContext(appConfigAdminDBConnectionString);
                if (dbContext != null)
                {
                    // Only the exact string "1" enables the switch. "0", "true" or " 1" give
                    // false, and null or empty gives the default.
                    string configuredValue = GetGlobalVariable(key, dbContext);
                    // A failed query throws from GetGlobalVariable and nothing is cached; an unset
                    // value caches the default permanently.
                    valueReturned = string.IsNullOrEmpty(configuredValue) ? featureSwitch.DefaultValue : configuredValue.Equals("1") ? true : false;
                    // Set the value in cache infinitely to reduce number of DB calls.
                    CacheManager.SetWithoutExpiration($"{key}", valueReturned);
                    logger.Debug($"Feature '{key}' is Enabled:'{valueReturned}'");
                }
            }
            catch (Exception ex)
            {
                logger.Error(string.Format($"Error occurred while retrieving Feature Switch value. Error:{ex}"));
            }
            return valueReturned;
        }

        /// <summary>
        /// Quotes are doubled so the key stays a literal: "FTSWITCH_A'B" becomes 'FTSWITCH_A''B'.
        /// No row gives null, which leaves string.Empty, and a DBNull result converts to an empty
        /// string. Errors are logged and rethrown.
        /// </summary>
        private string GetGlobalVariable(string key, IDBContext dbContext)
        {
            string systemProcessID = string.Empty;
            try
            {
                logger.Debug("Retrieving SessionVariable:" + key + " from GlobalVar...");

                string query = $"SELECT SessionValue FROM GlobalVar WHERE SessionVariable = '{key.Replace("'", "''")}'";

                object result = dbContext.ExecuteScalar(query);

                if (result != null)
                {
                    systemProcessID = result.ToString();
                }

                logger.Debug($"{key}:{result}");
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
                throw;
            }
            return systemProcessID;
        }
    }
}
