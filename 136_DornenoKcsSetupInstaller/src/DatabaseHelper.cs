using System;
using System.IO;
using System.Reflection;
using Dorneno.Kcs.Core.Repository;
using log4net;

namespace Dorneno.Kcs.Setup.Installer
{
    /// <summary>
    /// Database look-ups of the installer, through the core persistence manager and the
    /// ALDEVIK_* settings.
    /// </summary>
    internal static class DatabaseHelper
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(DatabaseHelper));

        /// <summary>
        /// Clears the saga state and all subscribers except the phone-message subscriptions in the
        /// Cache database, in one transaction. Errors are logged, and the setup carries on.
        /// </summary>
        public static void ClearSagaAndSubscription()
        {
            try
            {
                using (var persistenceManager = new PersistenceManager())
                using (var pm = persistenceManager.CachePersistenceManager())
                using (pm.Session.BeginTransaction())
                {
                    pm.Session.CreateSQLQuery("delete from SagaData").SetTimeout(-1).ExecuteUpdate();
                    pm.Session.CreateSQLQuery("delete from Subscriber where upper(ID) NOT LIKE 'DORNENO.KCS.PHONE.MESSAGES.%'").ExecuteUpdate();
                    pm.Session.Transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// The KcsApplicationUrl application setting of the Native database, or an empty string
        /// when it is not there or cannot be read.
        /// </summary>
        public static string GetApplicationURL()
        {
            try
            {
                using (var persistenceManager = new PersistenceManager())
                using (var pm = persistenceManager.NativePersistenceManager())
                {
                    var value = pm.Session.CreateSQLQuery("select SettingValue from ApplicationSettings where SettingKey = :key")
                        .SetParameter("key", "KcsApplicationUrl")
                        .UniqueResult();
                    return value == null ? string.Empty : value.ToString();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// The assembly version of the Oracle.DataAccess.dll in the folder, or an empty string when
        /// there is none.
        /// </summary>
        public static string GetOracleDataAccessVersion(string folder)
        {
            string path = Path.Combine(folder ?? string.Empty, "Oracle.DataAccess.dll");
            if (!File.Exists(path))
            {
                logger.Debug(path + " not found");
                return string.Empty;
            }
            return AssemblyName.GetAssemblyName(path).Version.ToString();
        }
    }
}
