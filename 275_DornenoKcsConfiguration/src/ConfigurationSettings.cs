/*
 * Reads configuration variables through NHibernate, decrypts the flagged ones, expands URL
 * placeholders, and serves them from a static per-namespace cache of name-value dictionaries.
 * CacheAll fills the cache for every namespace in one pass. GetHandlerSettingByKey fills one
 * namespace on first use through GetSettingsForHandler, and RemoveCacheSettings reloads a
 * namespace that is already cached. Writers publish whole new inner dictionaries rather than
 * editing published ones, so a dictionary a reader already holds never changes under it. The other
 * lookups query the database on every call without touching the cache, and several of them catch
 * every exception and return an empty string, false or an empty list instead.
 */
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace Dorneno.Kcs.Configuration
{
    /// <summary>
    /// All members are static, so the cache and logger below are shared by the whole process.
    /// </summary>
    public sealed class ConfigurationSettings
    {
        /// <summary>
        /// Keyed by namespace, ignoring case, so "A.B" and "a.b" share one entry. The inner
        /// dictionaries are plain Dictionary instances that are never written after publication;
        /// CacheAll replaces them with updated copies instead of writing into them.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Dictionary<string, string>> SettingsCache = new ConcurrentDictionary<string, Dictionary<string, string>>(StringComparer.InvariantCultureIgnoreCase);
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ConfigurationSettings));

        /// <summary>
        /// Calls the stored procedure and reads all the configuration variables.
        /// Caches them after decrypting everything.
        /// </summary>
        public static void CacheAll()
        {
            // Both persistence scopes are disposed even if the query throws. CacheAll catches
            // nothing, so a database or decryption failure reaches the caller, and rows handled
            // before it stay cached.
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager pm = persistenceManager.NativePersistenceManager())
                {
                    // Has no filter, so every row of every namespace is loaded into one list.
                    NHibernate.IQuery variableQuery = pm.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c");
                    variableQuery.SetTimeout(-1);
                    IList<ConfigurationVariable> variableList = variableQuery.List<ConfigurationVariable>();
                    foreach (ConfigurationVariable config in variableList)
                    {
                        // ContainsKey followed by TryAdd can race with another thread; TryAdd then
                        // returns false, the existing dictionary is kept, and the indexer below
                        // reads that one.
                        if (!SettingsCache.ContainsKey(config.NamespaceFqdn))
                        {
                            SettingsCache.TryAdd(config.NamespaceFqdn, new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
                        }

                        // A namespace already cached by GetHandlerSettingByKey is merged into. Its
                        // existing names are copied forward and only names seen in this pass are
                        // overwritten, so a name deleted from the database stays cached.
                        Dictionary<string, string> settings = SettingsCache[config.NamespaceFqdn];
                        // A null or empty Value becomes an empty string for unencrypted rows;
                        // encrypted rows are decrypted from the raw Value instead.
                        string value = string.Empty;
                        if (!string.IsNullOrEmpty(config.Value))
                        {
                            value = config.Value;
                        }

                        if (config.IsEncrypted)
                        {
                            value = Cryptographer.Decrypt(config.Value);
                        }

                        // Placeholder expansion runs after decryption, so encrypted values can
                        // carry the URL placeholder too.
                        value = ParseApplicationEnvironmentVariable(value);

                        if (settings != null)
                        {
                            // Copy-on-write: each row copies the namespace's current dictionary,
                            // sets one name and swaps the copy in. A namespace with n rows
                            // therefore makes n copies, the last holding all n names. Names
                            // differing only in case share one entry, which holds whichever row
                            // came last.
                            Dictionary<string, string> updated = new Dictionary<string, string>(settings, StringComparer.OrdinalIgnoreCase);
                            updated[config.Name] = value;
                            SettingsCache[config.NamespaceFqdn] = updated;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parse the value to check if its application environment variable or not.
        /// This will parse string in the pattern %KcsApplicationUrl% to variable upper case.
        /// It will return the input value as it is in other cases.
        /// </summary>
        /// <param name="value">value</param>       
        /// <returns>If value contains environment variable %KcsApplicationUrl% then will return the parsed value else will return input value.</returns>
        private static string ParseApplicationEnvironmentVariable(string value)
        {
            string parsedValue = value;
            // The check and the replacement of "%KCSAPPLICATIONURL%" below both ignore case,
            // so "%kcsApplicationUrl%/x" is replaced as well.
            if (!string.IsNullOrEmpty(value) && value.ToUpperInvariant().Contains("%KCSAPPLICATIONURL%"))
            {
                // The URL is cached in a static on first lookup. After that the fast path
                // replaces "%CHATAPPLICATIONURL%" from the cached chat URL as well.
                if (!string.IsNullOrEmpty(ApplicationSettings.EnvironmentVariable.ApplicationUrl))
                {
                    // Example: with a cached URL, "%kcsapplicationurl%/api" matches despite its
                    // case and becomes the URL followed by "/api".
                    parsedValue = ReplaceIgnoreCase(value, "%KCSAPPLICATIONURL%", ApplicationSettings.EnvironmentVariable.ApplicationUrl);
                    if (!string.IsNullOrEmpty(ApplicationSettings.EnvironmentVariable.ChatApplicationUrl))
                    {
                        // Unlike the KCS placeholder, this Replace is ordinal and case-sensitive,
                        // so only the exact upper-case "%CHATAPPLICATIONURL%" is replaced, and
                        // only in values that also contain the KCS placeholder.
                        parsedValue = parsedValue.Replace("%CHATAPPLICATIONURL%", ApplicationSettings.EnvironmentVariable.ChatApplicationUrl);
                    }
                }
                else
                {
                    // Runs whenever no KCS URL has been cached yet, so until a nonempty one comes
                    // back every matching value repeats both lookups.
                    using (ApplicationSettings applicationSettings = new ApplicationSettings())
                    {
                        //still have to fetch from the API.
                        string applicationUrl = applicationSettings.GetApplicationSetting("KcsApplicationUrl");
                        if (!string.IsNullOrEmpty(applicationUrl))
                        {
                            parsedValue = ReplaceIgnoreCase(value, "%KCSAPPLICATIONURL%", applicationUrl);
                            // Only a nonempty URL is cached, so the fast path never replaces the
                            // placeholder with an empty string. When the URL lookup is empty, the
                            // placeholder stays in the value but the chat replacement below still
                            // runs.
                            ApplicationSettings.EnvironmentVariable.ApplicationUrl = applicationUrl;
                        }

                        // The chat URL is cached only here. If it was empty when the KCS URL was
                        // first cached, the fast path never asks for it again and leaves the chat
                        // placeholder in place.
                        string chatApplicationUrl = applicationSettings.GetApplicationSetting("ChatApplicationUrl");
                        if (!string.IsNullOrEmpty(chatApplicationUrl))
                        {
                            parsedValue = parsedValue.Replace("%CHATAPPLICATIONURL%", chatApplicationUrl);
                            ApplicationSettings.EnvironmentVariable.ChatApplicationUrl = chatApplicationUrl;
                        }
                    }
                }
            }
            // Values without the placeholder, including null and empty ones, come back unchanged.
            return parsedValue;
        }

        private static string ReplaceIgnoreCase(string input, string placeholder, string replacement)
        {
            // Regex.Escape makes the percent signs literal, and the evaluator returns the
            // replacement verbatim, so "$" sequences in a URL are not read as substitution groups.
            return Regex.Replace(input, Regex.Escape(placeholder), m => replacement, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Returns the settings for the Handler. The settings are decrypted where necessary
        /// </summary>
        /// <param name="handler">The fully qualified name of the handler</param>
        /// <returns>The name-value pairs</returns>
        public static Dictionary<string, string> GetSettingsForHandler(String handler)
        {
            // Names ignore case ordinally, the same as the inner dictionaries of the cache this
            // result is stored into.
            Dictionary<string, string> handlerSettings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager pm = persistenceManager.NativePersistenceManager())
                {
                    NHibernate.IQuery variableQuery = pm.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.NamespaceFqdn) = :namespace");
                    variableQuery.SetTimeout(-1);
                    // Both sides are upper-cased, so the namespace match in the database ignores
                    // case. A null handler throws at ToUpperInvariant before any query runs.
                    variableQuery.SetParameter("namespace", handler.ToUpperInvariant());
                    IList<ConfigurationVariable> variableList = variableQuery.List<ConfigurationVariable>();
                    foreach (ConfigurationVariable cv in variableList)
                    {
                        string value = string.Empty;
                        if (!string.IsNullOrEmpty(cv.Value))
                        {
                            value = cv.Value;
                        }

                        if (cv.IsEncrypted)
                        {
                            value = Cryptographer.Decrypt(cv.Value);
                        }

                        value = ParseApplicationEnvironmentVariable(value);
                        // Add throws ArgumentException when two rows in the namespace share a name
                        // ignoring case. The exception leaves this method, so no dictionary is
                        // returned or cached for that namespace.
                        handlerSettings.Add(cv.Name, value);
                    }
                }
            }
            // An unknown namespace yields an empty dictionary, not null.
            return handlerSettings;
        }

        /// <summary>
        /// Matches the name ignoring case across every namespace and takes the first row the query
        /// yields, so same-named rows from different namespaces are not told apart. Unlike the
        /// cached path it skips placeholder expansion. An unencrypted row with a null Value returns
        /// null. No match, a null key, or any other logged error returns an empty string.
        /// </summary>
        public static string GetSettingValueByKey(string settingKey)
        {
            string value = string.Empty;
            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = persistenceManager.NativePersistenceManager())
                    {
                        NHibernate.IQuery variableQuery = pm.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.Name) = :Name");
                        variableQuery.SetTimeout(-1);
                        variableQuery.SetParameter("Name", settingKey.ToUpperInvariant());
                        IList<ConfigurationVariable> variableList = variableQuery.List<ConfigurationVariable>();
                        if (variableList != null && variableList.Count > 0)
                        {
                            if (variableList[0].IsEncrypted)
                            {
                                value = Core.Global.Cryptographer.Decrypt(variableList[0].Value);
                            }
                            else
                            {
                                value = variableList[0].Value;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return value;
        }

        /// <summary>
        /// Returns the setting value for the given handler and key
        /// </summary>
        /// <param name="handler">Handler name</param>
        /// <param name="key">The setting key</param>
        /// <returns>String: Setting key value.</returns>
        public static string GetHandlerSettingByKey(string handler, string key)
        {
            string settingValue = string.Empty;
            try
            {
                // A null or empty handler or key returns an empty string without touching the
                // cache or the database.
                if (!string.IsNullOrEmpty(handler) && !string.IsNullOrEmpty(key))
                {
                    Dictionary<string, string> handlerSettings;
                    // First use of a namespace queries the database. The result is cached even
                    // when empty, so later calls for an unknown namespace return empty without
                    // querying again until the namespace is reloaded.
                    if (!SettingsCache.ContainsKey(handler))
                    {
                        Dictionary<string, string> settings = GetSettingsForHandler(handler);
                        // If another thread cached the namespace first, TryAdd keeps that entry
                        // and this freshly read dictionary is dropped.
                        SettingsCache.TryAdd(handler, settings);
                    }

                    // The outer lookup ignores case through the cache comparer and the inner one
                    // ignores case ordinally, so "a.b" with "Key" finds the entry stored as "A.B"
                    // with "KEY".
                    handlerSettings = SettingsCache[handler];
                    if (handlerSettings != null && handlerSettings.ContainsKey(key))
                    {
                        settingValue = handlerSettings[key];
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from GetSettingsForHandler, such as a duplicate name, lands here
                // and the empty default is returned. Nothing is cached, so the next call queries
                // again.
                _logger.Error("Error occurred for handler: " + handler);
                _logger.Error(ex);
            }
            return settingValue;
        }

        /// <summary>
        /// Reloads a namespace only if it is already cached; an uncached name does nothing, and a
        /// null name throws from ContainsKey.
        /// </summary>
        public static void RemoveCacheSettings(string handlerName)
        {
            if (SettingsCache != null && SettingsCache.ContainsKey(handlerName))
            {
                Dictionary<string, string> removedValue = new Dictionary<string, string>();
                // Between this removal and the TryAdd below, a concurrent GetHandlerSettingByKey
                // may load and add the namespace itself, and TryAdd then leaves that entry in
                // place.
                SettingsCache.TryRemove(handlerName, out removedValue);
                // If the reload throws, the entry stays removed and the exception reaches the
                // caller; the next GetHandlerSettingByKey call retries the load.
                Dictionary<string, string> settings = GetSettingsForHandler(handlerName);
                SettingsCache.TryAdd(handlerName, settings);
            }
        }

        /// <summary>
        /// handlerQuery goes into a LIKE pattern after upper-casing, so callers can pass wildcards
        /// such as "%". The result is true if any matching HandlerEnabled row equals "True",
        /// ignoring case. Every error is logged and reads as false.
        /// </summary>
        public static bool IsAnyHandlerActive(string handlerQuery)
        {
            bool IsHandlerEnabled = false;
            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = persistenceManager.NativePersistenceManager())
                    {
                        NHibernate.IQuery namespacequery = pm.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.Name) = :name and upper(c.NamespaceFqdn) like :namespace");
                        // Only rows named HandlerEnabled count. The parameter is already upper
                        // case to match the upper() applied to the column.
                        namespacequery.SetParameter("name", "HANDLERENABLED");
                        namespacequery.SetParameter("namespace", handlerQuery.ToUpperInvariant());
                        namespacequery.SetTimeout(-1);
                        IList<ConfigurationVariable> variableList = namespacequery.List<ConfigurationVariable>();
                        if (variableList != null && variableList.Count > 0)
                        {
                            foreach (ConfigurationVariable cv in variableList)
                            {
                                // A null Value compares unequal to "True", so such a row counts as
                                // disabled.
                                if (string.Compare(cv.Value, "True", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    IsHandlerEnabled = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return IsHandlerEnabled;
        }

        /// <summary>
        /// Runs the same query as IsAnyHandlerActive but collects the namespace of every enabled
        /// row instead of stopping at the first. Namespaces keep their stored casing, and a
        /// namespace with two enabled HandlerEnabled rows appears twice.
        /// </summary>
        public static List<String> GetActiveHandlerList(string handlerQuery)
        {
            List<String> ActiveHandlerList = new List<String>();
            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = persistenceManager.NativePersistenceManager())
                    {
                        NHibernate.IQuery namespacequery = pm.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.Name) = :name and upper(c.NamespaceFqdn) like :namespace");
                        namespacequery.SetParameter("name", "HANDLERENABLED");
                        namespacequery.SetParameter("namespace", handlerQuery.ToUpperInvariant());
                        namespacequery.SetTimeout(-1);
                        IList<ConfigurationVariable> variableList = namespacequery.List<ConfigurationVariable>();
                        if (variableList != null && variableList.Count > 0)
                        {
                            foreach (ConfigurationVariable cv in variableList)
                            {
                                if (string.Compare(cv.Value, "True", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    ActiveHandlerList.Add(cv.NamespaceFqdn);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                //do nothing
            }
            // Any exception, including one from a null handlerQuery, is swallowed without logging,
            // and the list as built so far is returned.
            return ActiveHandlerList;
        }

        //This method will check the LogLevel under database, if available then will parse the integer value and call the change logging level method
        //Example of input values for assemblyName is Dorneno.Kcs.Restapi.WebService
        //Example of configfileSearchPattern is Dorneno.Kcs.Restapi.WebService.dll.config , also passed log4netParentNode as empty string since Dorneno.Kcs.Restapi.WebService.dll.config has the node name log4net as parent node
        //Example of input values for assemblyName as Users.NovellHandler.dll and configfileSearchPattern is Users.NovellHandler.dll.config , also passed log4netParentNode as configuration since Users.NovellHandler.dll.config has parent node name as configuration
        public static void CheckLoggingLevelAndUpdate(string assemblyName, string configFileSearchPattern, string log4netParentNode = "")
        {
            try
            {
                // The current level passed on is always Info, whatever level the configuration
                // file actually holds.
                LoggingLevel currentLoggingLevel = LoggingLevel.Info; //info is default logginglevel, value =0
                // Read through the cache, so a database change is picked up only after this
                // namespace is reloaded by RemoveCacheSettings or CacheAll.
                string logLevelStringValue = GetHandlerSettingByKey(assemblyName, "LOGGINGLEVEL");
                if (!string.IsNullOrEmpty(logLevelStringValue))
                {
                    // Convert.ToInt32 throws FormatException for non-numeric text, which the catch
                    // logs. Any integer is cast to the enum, named value or not. Example: "2"
                    // becomes (LoggingLevel)2.
                    LoggingLevel databaseLoggingLevel = (LoggingLevel)Convert.ToInt32(logLevelStringValue);
                    XmlFunctions.ChangeLoggingLevel(currentLoggingLevel, databaseLoggingLevel, configFileSearchPattern, log4netParentNode);
                    _logger.Debug("Called logging level change, database value: " + logLevelStringValue);
                }
                else
                {
                    _logger.Debug("Logging level setting not found for fqdn: " + assemblyName+" under database");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
        /// <summary>
        /// Reads one value with plain ADO.NET, bypassing NHibernate and the cache. Namespace and
        /// name match as the database collation compares them, and the value comes back raw,
        /// without decryption or placeholder expansion.
        /// </summary>
        public static string GetSettingValueByKeyWithSqlConn(string fqdn, string settingKey)
        {
            string value = string.Empty;
            try
            {
                string nativeconn = global::Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.NativeConnectionString;
                // An empty connection string is logged and returns an empty string without opening
                // a connection.
                if (!string.IsNullOrEmpty(nativeconn))
                {
                    using (SqlConnection conn = new SqlConnection(nativeconn))
                    {
                        conn.Open();
                        SqlCommand cmd = new SqlCommand(
                            "SELECT Value FROM ConfigurationVariable where Fqdn=@fqdn AND Name=@name", conn);
                        cmd.Parameters.AddWithValue("@fqdn", fqdn);
                        cmd.Parameters.AddWithValue("@name", settingKey);
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            // Only the first row is read, and a NULL column becomes an empty
                            // string through DBNull's ToString.
                            if (reader.Read())
                            {
                                value = reader["Value"].ToString();
                            }
                        }
                    }
                }
                else
                {
                    _logger.Error("Native connection string is empty");
                }
            }
            catch (Exception ex)
            {
                // Connection and query failures are logged and return the empty default.
                _logger.Error(ex);
            }
            return value;
        }
    }
}
