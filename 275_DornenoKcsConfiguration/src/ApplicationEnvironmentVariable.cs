/*
 * Loads a fixed set of four application settings from the database in a single query and exposes
 * them as properties: the OData base URL, the application URL, the chat application URL and the
 * employee picture cache path. Initialize runs the load, and IsInitialized reports success, which
 * depends only on a non-empty OData base URL having been found. Any failure during the load is
 * logged and swallowed, so callers must check IsInitialized rather than expect an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorneno.Kcs.Configuration.Entities;
using log4net;


namespace Dorneno.Kcs.Configuration
{
    using global::Dorneno.Kcs.Core.Global;
    using global::Dorneno.Kcs.Core.Interfaces.Repository;
    using global::Dorneno.Kcs.Core.Repository;

    public class ApplicationEnvironmentVariable
    {
        #region Private
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ApplicationEnvironmentVariable));
        #endregion

        #region Properties
        public string ApplicationUrl { get; set; }
        public string EmployeePictureCachePath { get; set; }
        public string ODataBaseURL { get; set; }
        public string ChatApplicationUrl { get; set; }
        public bool IsInitialized { get; set; }
        #endregion

        #region Public member
        public ApplicationEnvironmentVariable()
        {
            
        }

        
        /// <summary>
        /// Can be called more than once; each call queries again and overwrites only the properties
        /// whose keys are found, leaving the others as they were.
        /// </summary>
        public void Initialize()
        {
            InitEnvironmentVariable();
        }
        #endregion

        #region private member
        void InitEnvironmentVariable()
        {
            _logger.Debug("[start] InitEnvironmentVariable");
            try
            {
                // Reset first so that a failed or partial reload reports not initialized, even if
                // an earlier call had succeeded.
                IsInitialized = false;
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    _logger.Debug("Initialized persistence manager, initializing native pm");
                    using (IPersistenceManager pm = persistenceManager.NativePersistenceManager())
                    {
                        _logger.Debug("Initialized native pm");
                        // The stored key "KcsApplicationUrl" feeds the ApplicationUrl property, so
                        // the database key and the property name differ.
                        List<string> keyList = new List<string>
                            {
                                "ODataBaseURL",
                                "KcsApplicationUrl",
                                "EmployeePictureCachePath",
                                "ChatApplicationUrl"
                            };

                        // One query with an IN list fetches every wanted key at once; a key with
                        // no row is simply absent from the result, and each property below handles
                        // that on its own.
                        var query = pm.Session.CreateQuery("SELECT a FROM Dorneno.Kcs.Configuration.Entities.ApplicationSetting a WHERE a.Key in (:Keys)");
                        query.SetTimeout(-1);
                        query.SetParameterList("Keys", keyList);
                        IList<ApplicationSetting> setting = query.List<ApplicationSetting>();

                        if (setting != null && setting.Count > 0)
                        {
                            _logger.Debug("Found app settings");
                            // If duplicate rows share a key, FirstOrDefault takes whichever row
                            // the query returned first.
                            var appsetting = setting.FirstOrDefault(x => x.Key == "ODataBaseURL");
                            if (appsetting != null)
                            {
                                _logger.Debug("odatabase: " + appsetting.Value);
                                ODataBaseURL = appsetting.Value;
                                // Ensures a trailing slash, because ApplicationSettings appends
                                // its resource path straight onto this value; for example
                                // "service/odata" becomes "service/odata/", while a null or empty
                                // value is left as it is.
                                ODataBaseURL = !string.IsNullOrEmpty(ODataBaseURL) && ODataBaseURL[ODataBaseURL.Length - 1] != '/' ? ODataBaseURL + "/" : ODataBaseURL;
                            }

                            appsetting = setting.FirstOrDefault(x => x.Key == "KcsApplicationUrl");
                            if (appsetting != null)
                            {
                                _logger.Debug("app url: " + appsetting.Value);
                                ApplicationUrl = appsetting.Value;
                            }

                            appsetting = setting.FirstOrDefault(x => x.Key == "ChatApplicationUrl");
                            if (appsetting != null)
                            {
                                _logger.Debug("chat app url: " + appsetting.Value);
                                ChatApplicationUrl = appsetting.Value;
                            }
                            
                            appsetting = setting.FirstOrDefault(x => x.Key == "EmployeePictureCachePath");
                            // An empty stored value counts as missing and also takes the fallback
                            // path below.
                            if (appsetting != null && !string.IsNullOrEmpty(appsetting.Value))
                            {
                                _logger.Debug("employee picture cache path: " + appsetting.Value);
                                EmployeePictureCachePath = appsetting.Value;
                            }
                            else
                            {
                                // This fallback is reached only when at least one of the four keys
                                // was found; if the query returned no rows,
                                // EmployeePictureCachePath stays unset.
                                EmployeePictureCachePath = Path.Combine(StringFunctions.GetApplicationInstallFolderPath(), "Web", "Dorneno.Kcs.Web", "assets", "images", "employee");
                            }

                            // Success hinges only on the OData URL, since
                            // ApplicationSettings.EnvironmentVariable keeps building a fresh
                            // instance for as long as this stays false.
                            if (!string.IsNullOrEmpty(ODataBaseURL))
                            {
                                IsInitialized = true;
                            }
                        }
                        else
                        {
                            _logger.Debug("app settings not found");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // IsInitialized remains false here, but any properties assigned before the
                // exception keep their new values.
                _logger.Error(ex);
            }
            _logger.Debug("[end] InitEnvironmentVariable");
        }

        #endregion private member
    }
}
