/*
 * Reads message-bus settings from appSettings, falling back to fixed defaults when keys are
 * absent, and appends an environment id to queue names. InputQueue caches its value in a static
 * field. UpdateQueueNameWithEnvironmentId also overwrites that field when it rewrites the config
 * file, so calling it first makes InputQueue return the suffixed name. GetFullQueueName applies
 * the same lowercase, hyphen and id suffix to one name in memory. The file rewrite applies it to
 * the input queue, the client queue and the endpoint entries of the first matching config file on
 * disk.
 */
using log4net;
using System;
using System.Linq;

namespace Dorneno.Kcs.Configuration
{
    public static class RebusConfigSettings
    {
        /// <summary>
        /// Stays null until it is read from appSettings or set by UpdateQueueNameWithEnvironmentId;
        /// an empty value makes the next get read appSettings again.
        /// </summary>
        private static string _inputQueue = null;

        public static string InputQueue
        {
            get
            {
                // Reads appSettings only when nothing is cached; if the key is missing the getter
                // returns null.
                if (string.IsNullOrEmpty(_inputQueue) && System.Configuration.ConfigurationManager.AppSettings.AllKeys.Contains("InputQueue"))
                {
                    _inputQueue = System.Configuration.ConfigurationManager.AppSettings["InputQueue"];
                }
                return _inputQueue;
            }
        }

        public static string TimeToBeReceived
        {
            get
            {
                string timeToBeReceived = string.Empty;
                // A missing key and an empty value both end up with the one-minute default below.
                if (System.Configuration.ConfigurationManager.AppSettings.AllKeys.Contains("TimeToBeReceived"))
                {
                    timeToBeReceived = System.Configuration.ConfigurationManager.AppSettings["TimeToBeReceived"];
                }
                if (string.IsNullOrEmpty(timeToBeReceived))
                {
                    timeToBeReceived = "00:01:00";
                }
                return timeToBeReceived;
            }
        }

        public static int Workers
        {
            get
            {
                int n = 1;
                // Without the key one worker is used; a value that is not a whole number makes
                // Convert.ToInt32 throw a FormatException here.
                if (System.Configuration.ConfigurationManager.AppSettings.AllKeys.Contains("Workers"))
                {
                    n = System.Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["Workers"]);
                }
                return n;
            }
        }

        public static int StartUpDeferTime
        {
            get
            {
                // Returns 60 when the environment manager reports a container environment and 5
                // otherwise.
                return Core.Global.EnvironmentVariablesManager.IsContainerEnvironment == true ? 60 : 5;
            }
        }

        public static int RetryAttempts
        {
            get
            {
                int n = 2;
                // Defaults to 2 attempts when the key is absent; parsing works as in Workers.
                if (System.Configuration.ConfigurationManager.AppSettings.AllKeys.Contains("RetryAttempts"))
                {
                    n = System.Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["RetryAttempts"]);
                }
                return n;
            }
        }

        public static int MessageCompressionSize
        {
            get
            {
                // A fixed value with no appSettings key behind it.
                return 256000;
            }
        }

        private static ILog _log = LogManager.GetLogger(typeof(RebusConfigSettings));

        /// <summary>
        /// For queue "Orders" and environment id "42" this returns "orders-42". It does not look
        /// for an existing hyphen, so each call appends the suffix again.
        /// </summary>
        public static string GetFullQueueName(string queueName)
        {
            _log.DebugFormat("Before update queue name: {0}", queueName);
            string environmentId = Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // If either the id or the queue name is null or empty, the name is returned unchanged,
            // with its original casing.
            if (!string.IsNullOrEmpty(environmentId) && !string.IsNullOrEmpty(queueName))
            {
                const string delimiter = "-";
                queueName = queueName.ToLowerInvariant() + delimiter + environmentId;
                _log.DebugFormat("After update queue name: {0}", queueName);
            }
            else
                _log.Debug("Environment id is empty");

            return queueName;
        }

        /// <summary>
        /// Edits the config file in place, so it must run before anything reads the queue names
        /// that should carry the suffix.
        /// </summary>
        public static void UpdateQueueNameWithEnvironmentId(string configFileSearchPattern)
        {
            try
            {
                bool isChanged = false;
                const string delimiter = "-";
                string environmentId = Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                if (!string.IsNullOrEmpty(environmentId))
                {
                    // Searches only the application base directory; only the first matching file
                    // is edited.
                    string[] files = System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, configFileSearchPattern);
                    if (files != null && files.Length > 0)
                    {
                        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                        xmlDoc.Load(files[0]);
                        System.Xml.XmlNode searchNodeInputQueue = xmlDoc.SelectSingleNode("configuration/appSettings/add[@key='InputQueue']");
                        string existingInputQueue = searchNodeInputQueue != null && searchNodeInputQueue.Attributes["value"] != null ? searchNodeInputQueue.Attributes["value"].Value : string.Empty;
                        // A hyphen already in the value counts as the suffix being present, which
                        // keeps repeated runs from appending twice. A name that holds a hyphen for
                        // any other reason is also left alone.
                        if (!string.IsNullOrEmpty(existingInputQueue) && !existingInputQueue.Contains(delimiter))
                        {
                            string newInputQueue = existingInputQueue.ToLowerInvariant() + delimiter + environmentId;
                            searchNodeInputQueue.Attributes["value"].Value = newInputQueue;
                            // ConfigurationManager keeps the values it has already loaded, so the
                            // cache is set directly to make InputQueue return the new name.
                            _inputQueue = newInputQueue;
                            isChanged = true;
                        }

                        System.Xml.XmlNode searchNodeClientQueue = xmlDoc.SelectSingleNode("configuration/appSettings/add[@key='ClientQueueId']");
                        string existingClientQueue = searchNodeClientQueue != null && searchNodeClientQueue.Attributes["value"] != null ? searchNodeClientQueue.Attributes["value"].Value : string.Empty;
                        if (!string.IsNullOrEmpty(existingClientQueue) && !existingClientQueue.Contains(delimiter))
                        {
                            searchNodeClientQueue.Attributes["value"].Value = existingClientQueue.ToLowerInvariant() + delimiter + environmentId;
                            isChanged = true;
                        }

                        // Each endpoint attribute under the bus endpoints section gets the same
                        // hyphen check and suffix.
                        System.Xml.XmlNodeList searchNodeEndpoints = xmlDoc.SelectNodes("configuration/rebus/endpoints/add");
                        if (searchNodeEndpoints != null && searchNodeEndpoints.Count > 0)
                        {
                            foreach (System.Xml.XmlNode node in searchNodeEndpoints)
                            {
                                string existingEndpoint = node != null && node.Attributes["endpoint"] != null ? node.Attributes["endpoint"].Value : string.Empty;
                                if (!string.IsNullOrEmpty(existingEndpoint) && !existingEndpoint.Contains(delimiter))
                                {
                                    node.Attributes["endpoint"].Value = existingEndpoint.ToLowerInvariant() + delimiter + environmentId;
                                    isChanged = true;
                                }
                            }
                        }

                        // The file is written only when at least one value changed, so a second
                        // run leaves it untouched.
                        if (isChanged == true)
                        {
                            xmlDoc.Save(files[0]);
                        }
                    }
                }
                else
                    _log.Debug("Environment id is empty");
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed. Changes made before the failure, such as
                // the cached input queue, remain even though the file was not saved.
                _log.Error(ex);
            }
        }
    }
}
