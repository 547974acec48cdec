/*
 * Holds the names of the environment variables the integrations read. Get looks a variable up at
 * process, then user, then machine level and caches non-null values under "EnvVar_" plus the name.
 * Every lookup is logged, with connection-string credentials and other listed secrets masked
 * first.
 */
using Dorneno.Integrations.Common.Caching;
using log4net;
using System;
using System.Data.SqlClient;

namespace Dorneno.Integrations.Configuration
{
    public static class EnvironmentVariable
    {
        private static ILog logger = LogManager.GetLogger(typeof(EnvironmentVariable));

        /// <summary>
        /// Constant names, so the switch in LogEnvironmentVariable can match them as case labels.
        /// </summary>
        public const string PodName = "StUF_PodName";
        public const string InstanceId = "StUF_InstanceId";
        public const string InstanceName = "StUF_InstanceName";
        public const string CustomerId = "StUF_CustomerId";
        public const string DBConnectionString = "StUF_DBConnectionString";
        public const string ReadOnlyDBConnectionString = "StUF_ReadOnlyDBConnectionString";
        public const string DatabaseType = "StUF_DatabaseType";
        public const string DatabaseServer = "StUF_DatabaseServer";
        public const string DatabaseName = "StUF_DatabaseName";
        public const string DatabaseUser = "StUF_DatabaseUser";
        public const string DatabasePassword = "StUF_DatabasePassword";

        /// <summary>
        /// JoinSamen related
        /// </summary>
        public const string JoinSamenClientCertificateThumbprint = "StUF_JSVendor_ClientCert";
        public const string JoinSamenServerCertificateThumbprint = "StUF_JSVendor_ServerCert";
        public const string JoinSamenJOINEnvironment = "StUF_JSVendor_JoinEnv";
        public const string JoinSamenCertificateLocation = "StUF_JSVendor_CertLocation";
        public const string JoinSamenSubscriberEndPoint = "StUF_JSVendor_SubscriberEndPoint";
        public const string JoinSamenUser = "StUF_JSVendor_User";

        /// <summary>
        /// Azure Service Bus
        /// </summary>
        public const string AzureServiceBusConnectionString = "StUF_AzureServiceBusConnectionString";

        /// <summary>
        /// Azure Service Bus Queue
        /// </summary>
        public const string AzureServiceBusQueueMaxMessageSizeInKilobytes = "StUF_AzureServiceBusQueue_MaxMessageSizeInKilobytes";

        /// <summary>
        /// RabbitMq Url
        /// </summary>
        public const string RabbitMqUrl = "StUF_RabbitMqUrl";

        /// <summary>
        /// Connect Call
        /// </summary>
        public const string ConnectCachedDisabled = "StUF_ConnectCachedDisabled";
        public const string MayHaveReplica = "StUF_MayHaveReplica";
        public const string CheckDuplicateQuery = "StUF_CheckDuplicateQuery";
        public const string CheckDuplicateRequestCacheExpirationTime = "StUF_DuplicateRequestCacheExpirationTimeInSeconds";
        public const string AvoidSurnameFromPartnerName = "StUF_AvoidSurnameFromPartnerName";

        public const string ConnectCallMaxRetryCount = "StUF_ConnectCallMaxRetryCount";
        public const string ConnectCallRetryInterval = "StUF_ConnectCallRetryInterval";

        /// <summary>
        /// StufZKN
        /// </summary>
        public const string IncreasedStufZKNServiceBusParallelism = "StUFZKN_IncreasedStufZKNServiceBusParallelism";

        /// <summary>
        /// PersonenWs to BG Single message
        /// </summary>
        public const string UseForeignAddressForEmptyVisitingAddress = "UseForeignAddressForEmptyVisitingAddress";
        //This configuration sets the home/visit address to the foreign address if the home/visiting address is empty in the response 

        public static string Get(string envVarName)
        {
            // Only non-whitespace cached values are served. A whitespace-only value is cached but
            // read from the environment again on every call. An unset variable is never cached, so
            // each call looks it up again.
            string cacheKey = "EnvVar_" + envVarName;
            if (!string.IsNullOrWhiteSpace(CacheManager.Get<string>(cacheKey)))
            {
                var valueFromCache = CacheManager.Get<string>(cacheKey);
                LogEnvironmentVariable(envVarName, valueFromCache, true);

                return valueFromCache;
            }

            // Each later level is tried only when the earlier one returns null.
            EnvironmentVariableTarget envVarTarget = EnvironmentVariableTarget.Process;           
            string envVarValue = Environment.GetEnvironmentVariable(envVarName, envVarTarget);

            if (envVarValue == null)
            {
                envVarTarget = EnvironmentVariableTarget.User;
                envVarValue = Environment.GetEnvironmentVariable(envVarName, envVarTarget);
                if (envVarValue == null)
                {
                    envVarTarget = EnvironmentVariableTarget.Machine;
                    envVarValue = Environment.GetEnvironmentVariable(envVarName, envVarTarget);
                }
            }

            LogEnvironmentVariable(envVarName, envVarValue);
            if (envVarValue != null)
            {
                CacheManager.Set(cacheKey, envVarValue);
            }

            return envVarValue;
        }

        /// <summary>
        /// A connection string such as "Server=x;User ID=a;Password=b" is logged as "Data
        /// Source=x;User ID=*****;Password=*****". The builder adds both masked keys even when they
        /// are absent. A value SqlConnectionStringBuilder cannot parse throws, is caught, and is
        /// not logged at all.
        /// </summary>
        private static void LogEnvironmentVariable(string envVarName, string envVarValue, bool retrievedByCache = false)
        {
            try
            {
                if (!string.IsNullOrEmpty(envVarValue))
                {
                    // Only these six names are masked. Every other variable is logged in clear,
                    // and empty values skip masking.
                    switch (envVarName)
                    {
                        case DBConnectionString:
                        case ReadOnlyDBConnectionString:
                            {
                                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(envVarValue) { UserID = "*****", Password = "*****" };
                                envVarValue = builder.ToString();
                                break;
                            }
                        case DatabaseUser:
                        case DatabasePassword:
                        case AzureServiceBusConnectionString:
                        case RabbitMqUrl:
                            {
                                envVarValue = "*****";
                                break;
                            }
                    }
                }

                if (retrievedByCache)
                {
                    logger.Debug("Retrieved environment variable by cache '" + envVarName + "' = '" + envVarValue + "'");
                }
                else
                {
                    logger.Debug("Retrieved environment variable '" + envVarName + "' = '" + envVarValue + "'");
                }
            }
            catch
            {
                //nothing to do
            }
        }
    }
}
