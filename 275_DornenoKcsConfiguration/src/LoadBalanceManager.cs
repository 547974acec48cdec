/*
 * Decides which service component groups may run on this server by matching local IP addresses
 * against an XML load-balancing list read from an OData ApplicationSettings service.
 * LoadBalanceConfiguration fetches and checks the list on first read, and SetComponentStates turns
 * the Server entry whose IPAddress matches this machine into five static flags. While the stored
 * list is empty, every flag reads true, so a machine without load balancing runs everything.
 * IsLoadBalanceConfigEnabled maps a component's full name to a group through ComponentList and
 * returns that group's flag. All state is static and process-wide, and no member takes a lock.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Xml.Linq;
using System.Net;
using System.Linq;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dorneno.Kcs.Configuration
{
    /// <summary>
    /// Class for checking KCS current components that can run in a set of load balancing servers
    /// </summary>
    public class LoadBalanceManager
    {
        /// <summary>
        /// Dictionary of available component
        /// </summary>
        static readonly Dictionary<string,string> ComponentList = new Dictionary<string, string>
        {
            {"Dorneno.Kcs.Availability.Atimo;Dorneno.Kcs.Availability.Norrevia;Dorneno.Kcs.Availability.AvayaAES;Dorneno.Kcs.Availability.Csta;Dorneno.Kcs.Availability.Exchange;Dorneno.Kcs.Availability.GroupWise;Dorneno.Kcs.Availability.Lync;Dorneno.Kcs.Availability.PCTime", AvailabilityComponent},
            {"Dorneno.Kcs.Employees.Atimo;Dorneno.Kcs.Employees.Norrevia;Dorneno.Kcs.Employees.BeltaLin;Dorneno.Kcs.Employees.BraneRa;Dorneno.Kcs.Employees.Ldap;Dorneno.Kcs.Employees.Lync;Dorneno.Kcs.Employees.SimSearch;Dorneno.Kcs.Employees.SimSite;Dorneno.Kcs.Users.Ldap;Dorneno.Kcs.Users.Novell;Dorneno.Kcs.SystemComponents.Cache", CachingComponent},
            {"Dorneno.Kcs.Phone.AvayaAES;Dorneno.Kcs.Phone.Cisco;Dorneno.Kcs.Phone.Csta;Dorneno.Kcs.Phone.Hps;Dorneno.Kcs.Phone.Mitel", PhoneComponent},
            {"Dorneno.Kcs.Email.Schedule", SchedulerComponent},
            {"Dorneno.Kcs.Users.CloudSync", CloudSyncComponent}
        };

        private static ILog _logger;

        /// <summary>
        /// Gets or sets the logger
        /// </summary>
        public static ILog Logger
        {
            // Created on first read; the setter lets a caller put in another logger.
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof(LoadBalanceManager))); }
            set { _logger = value; }
        }

        #region Private Variables

        /// <summary>
        /// List text as checked: empty when the service returned nothing, failed, or returned text
        /// without "IPAddress".
        /// </summary>
        private static string _loadBalanceConfig;
        /// <summary>
        /// Set after the first fetch so an empty result is not fetched again on every read; the
        /// setter leaves it unchanged.
        /// </summary>
        private static bool _isConfigurationFetched = false;
        /// <summary>
        /// Local addresses, resolved once and then reused for the life of the process.
        /// </summary>
        private static List<string> _ipAddress;
        /// <summary>
        /// These five flags are written only by SetComponentStates and the public setters, and are
        /// read only while the list text is nonempty.
        /// </summary>
        private static bool _isAvailabilityComponentEnabled;
        private static bool _isCachingComponentEnabled;
        private static bool _isPhoneComponentEnabled;
        private static bool _isSchedulerComponentEnabled;
        private static bool _isCloudSyncComponentEnabled;

        #endregion
        #region Const

        /// <summary>
        /// Name of a Server's address element, also used as the marker that a fetched list is
        /// usable.
        /// </summary>
        private const string IpAddressTitle = "IPAddress";
        /// <summary>
        /// Group names serve both as ComponentList values and as substrings searched for in a
        /// Server's child element names.
        /// </summary>
        private const string AvailabilityComponent = "Availability";
        private const string CachingComponent = "Caching";
        private const string PhoneComponent = "Phone";
        private const string SchedulerComponent = "Scheduler";
        private const string CloudSyncComponent = "CloudSync";

        #endregion
        #region Public Methods

        /// <summary>
        /// Gets a <see cref="bool">boolean</see> value idicating the availability handler component is enabled on the current instance.
        /// </summary>
        public static bool IsAvailabilityComponentEnabled
        {
            get
            {
                // Reading any flag can trigger the first service fetch through
                // LoadBalanceConfiguration. Example: with no list configured this returns true
                // whatever the field holds.
                return string.IsNullOrEmpty(LoadBalanceConfiguration) || _isAvailabilityComponentEnabled;
            }
            set
            {
                // A value set here is overwritten by the next SetComponentStates and is ignored
                // while the list is empty; the other four setters behave the same.
                _isAvailabilityComponentEnabled = value;
            }
        }

        /// <summary>
        /// Gets a <see cref="bool">boolean</see> value idicating the caching is enabled on the current instance.
        /// </summary>
        public static bool IsCachingComponentEnabled
        {
            get
            {
                return string.IsNullOrEmpty(LoadBalanceConfiguration) || _isCachingComponentEnabled;
            }
            set
            {
                _isCachingComponentEnabled = value;
            }
        }

        /// <summary>
        /// Gets a <see cref="bool">boolean</see> value idicating the phone is enabled on the current instance.
        /// </summary>
        public static bool IsPhoneComponentEnabled
        {
            get
            {
                return string.IsNullOrEmpty(LoadBalanceConfiguration) || _isPhoneComponentEnabled;
            }
            set
            {
                _isPhoneComponentEnabled = value;
            }
        }

        /// <summary>
        /// Gets a <see cref="bool">boolean</see> value idicating the scheduler is enabled on the current instance.
        /// </summary>
        public static bool IsSchedulerComponentEnabled
        {
            get
            {
                return string.IsNullOrEmpty(LoadBalanceConfiguration) || _isSchedulerComponentEnabled;
            }
            set
            {
                _isSchedulerComponentEnabled = value;
            }
        }

        /// <summary>
        /// Gets a <see cref="bool">boolean</see> value idicating whether the cloud agent is enabled on the current instance.
        /// </summary>
        public static bool IsCloudSyncComponentEnabled
        {
            get
            {
                return string.IsNullOrEmpty(LoadBalanceConfiguration) || _isCloudSyncComponentEnabled;
            }
            set
            {
                _isCloudSyncComponentEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets the load balance configuration which is stored in the database
        /// </summary>
        public static string LoadBalanceConfiguration
        {
            get
            {
                // Fetches only when nothing is stored and no fetch has happened yet, so a nonempty
                // value assigned through the setter is never replaced by a fetch.
                if (string.IsNullOrEmpty(_loadBalanceConfig) && !_isConfigurationFetched )
                {
                    Logger.DebugFormat("Get: Load balancing configuration");
                    _loadBalanceConfig = GetApplicationSetting("LoadBalancingServers");
                    Logger.DebugFormat("Configuration: {0}", _loadBalanceConfig);
                    //check for incorrect data, only check for IPAddress in the string as this can never be null, but we can have XML spelling mistakes
                    if (!_loadBalanceConfig.Contains(IpAddressTitle, StringComparison.OrdinalIgnoreCase))
                    {
                        // Example: text from the service that never mentions "IPAddress" is
                        // discarded, and every flag then reads true.
                        _loadBalanceConfig = string.Empty;
                    }
                    // States are recomputed before the flag is set, so the flag getters see fresh
                    // values once this returns.
                    SetComponentStates();
                    _isConfigurationFetched = true;
                }
                return _loadBalanceConfig;
            }

            set
            {
                Logger.DebugFormat("Set: Load balancing configuration");
                // A null value throws at Contains. Assigning an empty or unusable string before
                // the first read leaves the fetched flag false, so the next read replaces it with
                // the service value.
                _loadBalanceConfig = !value.Contains(IpAddressTitle, StringComparison.OrdinalIgnoreCase) ? string.Empty : value;  
                SetComponentStates();
            }
        }

        /// <summary>
        /// Asks the OData ApplicationSettings set for one key and returns its SETTINGVALUE as text.
        /// No match, an unparsable reply or any error gives an empty string.
        /// </summary>
        private static string GetApplicationSetting(string key)
        {
            string value = "";

            try
            {
                using (WebClient client = new KcsWebClient())
                {
                    // With %20 and %27 decoded, the filter reads SETTINGKEY eq 'key', and the key
                    // is inserted as given. callback=? asks for a JSONP-style wrapper around the
                    // JSON array.
                    string csdlUrl = ApplicationSettings.EnvironmentVariable.ODataBaseURL +
                                          "ApplicationSettings?$filter=SETTINGKEY%20eq%20%27" + key + "%27&$select=SETTINGVALUE&callback=?";

                    string result = client.DownloadString(csdlUrl);

                    if (!String.IsNullOrEmpty(result))
                    {
                        // Strips the wrapper. For example "?([{"SETTINGVALUE":"x"}]);" loses its
                        // leading "?(" and trailing ");" and parses as a one-element array.
                        JArray jArray = JsonConvert.DeserializeObject<JArray>(result.TrimStart('?', '(').TrimEnd(')', ';'));

                        if (jArray == null)
                        {
                            return "";
                        }

                        // The first element that carries SETTINGVALUE wins. An element that is not
                        // a JSON object throws at the cast, and the catch returns the empty
                        // default.
                        foreach (var jtoken in jArray)
                        {
                            var settings = (JObject)jtoken;
                            if (settings != null && settings.Property("SETTINGVALUE") != null)
                            {
                                value = ((JObject)jtoken)["SETTINGVALUE"].ToString();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
            }

            return value;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// To list of local ip address
        /// </summary>
        private static List<string> LocalIpAddress
        {
            get
            {
                try
                {
                    // Resolved only once. If the network is unavailable or resolution throws, the
                    // empty or partly filled list is kept and never retried.
                    if (_ipAddress == null)
                    {
                        _ipAddress = new List<string>();
                        if (NetworkInterface.GetIsNetworkAvailable())
                        {
                            Console.WriteLine("Network information is avaialable");

                            IPHostEntry host;
                            string localIp;
                            // Addresses come from resolving this machine's own host name. They can
                            // include IPv6 forms, which are later compared as text.
                            host = Dns.GetHostEntry(Dns.GetHostName());
                            foreach (var ip in host.AddressList)
                            {
                                if (ip != null)
                                {
                                    localIp = ip.ToString();
                                    if (!string.IsNullOrEmpty(localIp))
                                    {
                                        _ipAddress.Add(localIp);
                                        Console.WriteLine("IP Address : " + localIp);
                                    }
                                }
                            }
                        }
                        else
                        {
                            Logger.Debug("Network information is not avaialable");
                        }
                    }
                }
                catch (Exception exp)
                {
                    Logger.Error(exp);
                }
                return _ipAddress;
            }
        }

        /// <summary>
        /// Method which will set the components states about whether they are enabled or not
        /// </summary>
        private static void SetComponentStates()
        {
            // An XML parse failure is logged here with every flag still false. Because the list
            // text is nonempty, the getters then report every component disabled.
            try
            {
                //First default to false to make sure we are using the latest settings from the database
                _isAvailabilityComponentEnabled = false;
                _isCachingComponentEnabled = false;
                _isPhoneComponentEnabled = false;
                _isSchedulerComponentEnabled = false;
                _isCloudSyncComponentEnabled = false;
                if (!string.IsNullOrEmpty(_loadBalanceConfig))
                {
                    XDocument loadDoc = XDocument.Parse(_loadBalanceConfig);
                    // Server elements are found at any depth. Each one matching this machine
                    // rewrites the flags, so with two matching entries the later one wins.
                    IEnumerable<XElement> servers = loadDoc.Descendants(XName.Get("Server"));

                    foreach (XElement s in servers)
                    {
                        if (IsIPAdresssMatched(s))
                        {
                            IEnumerable<XElement> components = s.Elements();
                            IList<XElement> activeComponents = components as IList<XElement> ?? components.ToList();

                            // A matching Server with no child elements keeps the flags from an
                            // earlier match, or false if there was none.
                            if (activeComponents.Count > 0)
                            {
                                bool value;
                                //Availability
                                bool availableValue = false;
                                // Child names are matched by substring ignoring case, so
                                // "PhoneEnabled" counts for Phone. Values go through
                                // bool.TryParse: "true" or "TRUE" enables a group, while "1",
                                // "yes" or an empty node leaves it disabled.
                                var availableNode = activeComponents.FirstOrDefault(el => el.Name.ToString().Contains(AvailabilityComponent, StringComparison.OrdinalIgnoreCase));
                                if (availableNode != null)
                                {
                                    bool.TryParse(availableNode.Value, out value);
                                    availableValue = value;
                                }
                                _isAvailabilityComponentEnabled = availableValue;

                                //Caching
                                bool cachingValue = false;
                                var cachingNode = activeComponents.FirstOrDefault(el => el.Name.ToString().Contains(CachingComponent, StringComparison.OrdinalIgnoreCase));
                                if (cachingNode != null)
                                {
                                    bool.TryParse(cachingNode.Value, out value);
                                    cachingValue = value;
                                }
                                _isCachingComponentEnabled = cachingValue;

                                //Phone
                                bool phoneValue = false;
                                var phoneNode = activeComponents.FirstOrDefault(el => el.Name.ToString().Contains(PhoneComponent, StringComparison.OrdinalIgnoreCase));
                                if (phoneNode != null)
                                {
                                    bool.TryParse(phoneNode.Value, out value);
                                    phoneValue = value;
                                }
                                _isPhoneComponentEnabled = phoneValue;

                                //Scheduler
                                bool schedulerValue = false;
                                var schedulerNode = activeComponents.FirstOrDefault(el => el.Name.ToString().Contains(SchedulerComponent, StringComparison.OrdinalIgnoreCase));
                                if (schedulerNode != null)
                                {
                                    bool.TryParse(schedulerNode.Value, out value);
                                    schedulerValue = value;
                                }
                                _isSchedulerComponentEnabled = schedulerValue;

                                //CloudSync
                                bool cloudSyncEnabled = false;
                                var cloudSyncNode = activeComponents.FirstOrDefault(el => el.Name.ToString().Contains(CloudSyncComponent, StringComparison.OrdinalIgnoreCase));
                                if (cloudSyncNode != null)
                                {
                                    bool.TryParse(cloudSyncNode.Value, out value);
                                    cloudSyncEnabled = value;
                                }
                                _isCloudSyncComponentEnabled = cloudSyncEnabled;
                            }
                            //get the IP address for the chance of having a phone component enabled on this ip, so we can prevent from double call disconnect/reconnect
                            if (_isPhoneComponentEnabled)
                            {
                                // Searches only direct children of the Server for the address,
                                // whereas IsIPAdresssMatched uses Descendants.
                                _phoneEnabledServerIpAddress = activeComponents.FirstOrDefault(el => el.Name.ToString().Contains(IpAddressTitle, StringComparison.OrdinalIgnoreCase)).Value;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
            }
        }

        /// <summary>
        /// Address text of the last matching Server seen with the phone group enabled; a later
        /// recompute that disables phone does not clear it.
        /// </summary>
        static string _phoneEnabledServerIpAddress;

        /// <summary>
        /// Checks whether the current server IP address matches any in the servernode
        /// </summary>
        /// <param name="serverNode"></param>
        /// <returns></returns>
        private static bool IsIPAdresssMatched(XElement serverNode)
        {
            bool isMatched = false;

            // A null Server, or one with no child elements, never matches.
            if (serverNode != null && serverNode.HasElements)
            {
                IEnumerable<XElement> ips = serverNode.Descendants(XName.Get(IpAddressTitle));
                var xElements = ips as IList<XElement> ?? ips.ToList();

                // Only the first IPAddress element counts, so a Server listing several addresses
                // matches on its first only. No element gives an empty string, which matches no
                // local address because empty addresses are never added.
                string ipAddress = xElements.Count > 0 ? xElements[0].Value : string.Empty;
                if (LocalIpAddress != null && LocalIpAddress.Count > 0)
                {
                    // Compares whole text ignoring case, so whitespace around the address in the
                    // XML prevents a match.
                    isMatched = (LocalIpAddress.Find(ip => string.Compare(ip, ipAddress, StringComparison.OrdinalIgnoreCase) == 0) != null);
                }
            }
            return isMatched;
        }

        #endregion

        /// <summary>
        /// This method should be used to refresh loadbalance configuration. Previously main problem was that the 
        /// properties are static which means first instance is keeping all the properties in memory once it is loaded.
        /// </summary>
        public static void UpdateLoadBalanceConfiguration()
        {
            // Unlike the getter, this always calls the service, even after an earlier fetch or a
            // value set through the setter, then applies the same check and recomputes the flags.
            // A failed call leaves empty text, so every flag reads true.
            Logger.Debug("Get: Load balancing configuration");
            _loadBalanceConfig = GetApplicationSetting("LoadBalancingServers");
            Logger.DebugFormat("Configuration: {0}", _loadBalanceConfig);
            //check for incorrect data, only check for IPAddress in the string as this can never be null, but we can have XML spelling mistakes
            if (!_loadBalanceConfig.Contains(IpAddressTitle, StringComparison.OrdinalIgnoreCase))
            {
                _loadBalanceConfig = string.Empty;
            }
            SetComponentStates();
            _isConfigurationFetched = true;
        }

        /// <summary>
        /// Check whether service componet is enabled or not
        /// </summary>
        /// <param name="componentFullPath">Component name</param>
        /// <returns></returns>
        public static bool IsLoadBalanceConfigEnabled(string componentFullPath)
        {
            // A component that matches no group may run.
            bool enabled = true;
            foreach (var component in ComponentList)
            {
                // Uses an ordinal, case-sensitive substring test against each listed name, so
                // "Dorneno.Kcs.Email.Schedule.Worker" maps to the Scheduler group. A null path
                // throws here.
                if (component.Key.Split(';').Any(s => componentFullPath.Contains(s)))
                {
                    // When a path matches names in more than one group, the group visited last
                    // decides.
                    switch (component.Value)
                    {
                        case AvailabilityComponent:
                            enabled = IsAvailabilityComponentEnabled;
                            break;
                        case CachingComponent:
                            enabled = IsCachingComponentEnabled;
                            break;
                        case PhoneComponent:
                            enabled = IsPhoneComponentEnabled;
                            break;
                        case SchedulerComponent:
                            enabled = IsSchedulerComponentEnabled;
                            break;
                        case CloudSyncComponent:
                            enabled = IsCloudSyncComponentEnabled;
                            break;
                    }
                }
            }
            return enabled;
        }
    }
}
