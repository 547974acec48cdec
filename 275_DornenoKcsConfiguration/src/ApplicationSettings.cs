/*
 * Reads and writes named application settings. Reads go through GetApplicationSetting, an HTTP
 * query against the OData service whose base address comes from a shared, lazily built
 * ApplicationEnvironmentVariable. Writes go straight through a persistence session. Most of the
 * other members fetch one setting that holds XML and query it with XPath, either for a handler or
 * for an audit domain. Three of them upper-case the whole document and the name being searched for
 * before running XPath, so element names, attribute names and values match regardless of case. The
 * static members create their own short-lived instances and never need a persistence manager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using System.Net;
using log4net;

namespace Dorneno.Kcs.Configuration
{
    public sealed class ApplicationSettings : IApplicationSettings, IDisposable
    {
        #region Members
        /// <summary>
        /// Shared by every instance and rebuilt on demand by EnvironmentVariable.
        /// </summary>
        private static ApplicationEnvironmentVariable applicationEnvironmentVariable;
		/// <summary>
		/// Used only by SetApplicationSetting, which creates it on first use if no manager was
		/// injected; Dispose disposes it in either case.
		/// </summary>
		private IPersistenceManager persistenceManager;
        /// <summary>
        /// Static and shared by all instances; filled from the ObjectDtoGrammarList setting, and on
        /// a duplicate Key the first value seen is kept.
        /// </summary>
        private static Dictionary<string, string> stringRepresentationCache = new Dictionary<string, string>();
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ApplicationSettings));
        #endregion

        #region Methods

        public ApplicationSettings()
        {
        }

        /// <summary>
        /// The instance takes ownership of the supplied manager, because Dispose disposes it.
        /// </summary>
        public ApplicationSettings(IPersistenceManager pm)
        {
            persistenceManager = pm;
        }

        /// <summary>
        /// While the cached instance is missing or not initialized, every access builds and
        /// initializes a new one, so a missing OData URL costs a database query on each access.
        /// </summary>
        public static ApplicationEnvironmentVariable EnvironmentVariable
        {
            get
            {
                if (applicationEnvironmentVariable == null || !applicationEnvironmentVariable.IsInitialized)
                {
                    applicationEnvironmentVariable = new ApplicationEnvironmentVariable();
                    applicationEnvironmentVariable.Initialize();
                }
                return applicationEnvironmentVariable;
            }
        }

        public string SpellCheckDictionaryPath
        {
            get
            {
                return GetApplicationSetting("SpellCheckDictionaryPath");
            }
        }

        /// <summary>
        /// Builds an OData query that filters on SETTINGKEY and selects SETTINGVALUE, then returns
        /// the first SETTINGVALUE found. It returns an empty string when the response is empty,
        /// when no row carries the property, or when any exception occurs (the exception is
        /// logged). A null key is treated as empty.
        /// </summary>
        public string GetApplicationSetting(string key)
        {
            try
            {
                using (KcsWebClient client = new KcsWebClient())
                {
                    // Single quotes are doubled before escaping, as OData string literals require;
                    // for example the key O'B becomes O''B and then O%27%27B in the URL.
                    string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "ApplicationSettings?$filter=SETTINGKEY%20eq%20%27" + Uri.EscapeDataString((key ?? string.Empty).Replace("'", "''")) + "%27&$select=SETTINGVALUE&callback=?";
                    string applicationKcsSettingResult = client.DownloadString(url);
                    if (!string.IsNullOrEmpty(applicationKcsSettingResult))
                    {
                        // Strips a callback wrapper before parsing; any run of leading '?' and '('
                        // and any run of trailing ')' and ';' characters is removed, so
                        // "?([...]);" becomes "[...]".
                        JArray resultJarray = JsonConvert.DeserializeObject<JArray>(applicationKcsSettingResult.TrimStart('?', '(').TrimEnd(')', ';'));
                        if (resultJarray == null)
                        {
                            return "";
                        }

                        foreach (JToken resultToken in resultJarray)
                        {
                            // A token that is not a JSON object makes this cast throw, which the
                            // outer catch turns into an empty result.
                            JObject applicationSetting = (JObject)resultToken;
                            if (applicationSetting != null && applicationSetting.Property("SETTINGVALUE") != null)
                            {
                                return applicationSetting["SETTINGVALUE"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return "";
        }

        /// <summary>
        /// Looks the key up through the session, creates a new entity when no row exists, and saves
        /// it with the new value. When duplicate rows exist, only the first is updated. Unlike the
        /// read path, errors are logged and then rethrown.
        /// </summary>
        public void SetApplicationSetting(string key, string value)
        {
            try
            {
                if (persistenceManager == null)
                {
                    PersistenceManager pm1 = new PersistenceManager();
                    persistenceManager = pm1.NativePersistenceManager();
                }

                var query = persistenceManager.Session.CreateQuery("SELECT a FROM Dorneno.Kcs.Configuration.Entities.ApplicationSetting a WHERE a.Key = :Key");
                query.SetTimeout(-1);
                query.SetParameter("Key", key);
                var setting = query.List<ApplicationSetting>();

                if (setting == null || setting.Count == 0)
                {
                    ApplicationSetting newSetting = new ApplicationSetting();
                    newSetting.Key = key;
                    newSetting.Value = value;
                    setting = new List<ApplicationSetting>();
                    setting.Add(newSetting);
                }
                // Redundant for a newly created entity, but this is the assignment that updates an
                // existing row.
                setting[0].Value = value;
                persistenceManager.Save<ApplicationSetting>(setting[0]);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// On a cache miss, the whole grammar list is fetched again and every key not yet cached is
        /// added; a key absent from the list returns an empty string and triggers a new fetch on
        /// each later call. Malformed XML, or a Grammar element lacking a Key or Value attribute,
        /// throws to the caller.
        /// </summary>
        public string GetObjectStringRepresentation(string key)
        {
            string result = string.Empty;

            if (!stringRepresentationCache.ContainsKey(key))
            {
                string value = this.GetApplicationSetting("ObjectDtoGrammarList");

                if (!string.IsNullOrEmpty(value))
                {
                    XDocument xml = XDocument.Parse(value);

                    foreach (var item in xml.Descendants("Grammar"))
                    {
                        if (!stringRepresentationCache.ContainsKey(item.Attribute("Key").Value))
                        {
                            stringRepresentationCache.Add(item.Attribute("Key").Value, item.Attribute("Value").Value);
                        }
                    }
                }
            }

            if (stringRepresentationCache.ContainsKey(key))
            {
                result = stringRepresentationCache[key];
            }

            return result;
        }

        public bool IsAlternateSearchEnabled(string handlerFqdn)
        {
            // The single-argument overload checks the alternate source search flag, not the
            // spelling suggestion flag.
            return IsAlternateSearchEnabled(handlerFqdn, true);
        }

        /// <summary>
        /// Returns false when the setting or the handler name is empty, or when no CHILDHANDLER
        /// matches. Only the first match is read. isAlternateSearch chooses which of the two
        /// attributes is compared with TRUE. Malformed XML in the setting throws to the caller.
        /// </summary>
        public bool IsAlternateSearchEnabled(string handlerFqdn, bool isAlternateSearch)
        {
            bool result = false;

            string value = this.GetApplicationSetting("EnableAlternateSearch");

            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(handlerFqdn))
            {
                // Upper-casing the whole XML is what lets the path below use upper-case element
                // and attribute names and still match a stored document written in any case.
                using (MemoryStream stream = new MemoryStream(UTF8Encoding.ASCII.GetBytes(value.ToUpperInvariant())))
                {
                    XPathDocument doc = new XPathDocument(stream);
                    XPathNavigator nav = doc.CreateNavigator();
                    // normalize-space ignores whitespace around the NAME value, so a NAME of " x.y
                    // " still matches the handler name x.y.
                    XPathExpression expr = nav.Compile(string.Format("ALTERNATESEARCHSETTINGS/PARENTHANDLER/CHILDHANDLER[normalize-space(@NAME)='{0}']", handlerFqdn.ToUpperInvariant()));
                    XPathNodeIterator it = nav.Select(expr);

                    if (it.Count > 0 && it.MoveNext())
                    {
                        if (isAlternateSearch)
                        {
                            result = string.Compare(it.Current.GetAttribute("ENABLEALTERNATESOURCESEARCH", ""), "TRUE", StringComparison.OrdinalIgnoreCase) == 0;
                        }
                        else
                        {
                            result = string.Compare(it.Current.GetAttribute("ENABLEALTERNATESPELLINGSUGGESTION", ""), "TRUE", StringComparison.OrdinalIgnoreCase) == 0;
                        }
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Method to validate whether the audit action setting is enabled or not, based on domain and action
        /// </summary>
        /// <param name="domainName">Domain of the audit setting </param>
        /// <param name="messageType">Action Type having values Audit Read,Write,Delete,Error</param>
        /// <param name="isLogContentEnabled">Out Parameter to decide whether to audit content or not</param>
        /// <returns>True  if the current audit action needs to be audited after the generic validation settings</returns>
        public bool IsLogMessageEnabled(string domainName, MessageActionType messageType, out bool isLogContentEnabled)
        {
            bool result = false;
            isLogContentEnabled = false;
            string value = this.GetApplicationSetting("AuditSettings");

            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(domainName))
            {
                using (MemoryStream stream = new MemoryStream(UTF8Encoding.ASCII.GetBytes(value.ToUpperInvariant())))
                {
                    XPathDocument doc = new XPathDocument(stream);
                    XPathNavigator nav = doc.CreateNavigator();
                    // The TYPE attribute is matched against the enum's numeric value rather than
                    // its name; for example, a member whose value is 2 matches TYPE='2'.
                    // isLogContentEnabled can be true only when a matching ACTION exists.
                    XPathExpression expr = nav.Compile(string.Format("AUDITCONFIGURATION/DOMAIN[normalize-space(@NAME)='{0}']/ACTION[normalize-space(@TYPE)='{1}']", domainName.ToUpperInvariant(), ((int)messageType).ToString()));
                    XPathNodeIterator it = nav.Select(expr);

                    if (it.Count > 0 && it.MoveNext())
                    {
                        result = string.Compare(it.Current.GetAttribute("LOGMESSAGE", ""), "TRUE", StringComparison.OrdinalIgnoreCase) == 0;
                        string strLogContent = it.Current.GetAttribute("LOGCONTENT", "");
                        isLogContentEnabled = string.Compare(strLogContent, "TRUE", StringComparison.OrdinalIgnoreCase) == 0;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Works like IsAlternateSearchEnabled, but reads the EnableAllSources setting and the
        /// ENABLESEARCH attribute. It returns false for an empty setting, an empty handler name or
        /// no match.
        /// </summary>
        public bool IsAllSourcesSearchEnabled(string handlerFqdn)
        {
            bool result = false;

            string value = this.GetApplicationSetting("EnableAllSources");

            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(handlerFqdn))
            {
                using (MemoryStream stream = new MemoryStream(UTF8Encoding.ASCII.GetBytes(value.ToUpperInvariant())))
                {
                    XPathDocument doc = new XPathDocument(stream);
                    XPathNavigator nav = doc.CreateNavigator();
                    XPathExpression expr = nav.Compile(string.Format("ALLSOURCESSETTINGS/PARENTHANDLER/CHILDHANDLER[normalize-space(@NAME)='{0}']", handlerFqdn.ToUpperInvariant()));
                    XPathNodeIterator it = nav.Select(expr);

                    if (it.Count > 0 && it.MoveNext())
                    {
                        result = string.Compare(it.Current.GetAttribute("ENABLESEARCH", ""), "TRUE", StringComparison.OrdinalIgnoreCase) == 0;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Picks which integration setting to read from the first listed namespace fragment that
        /// the handler name contains. Within that setting it reads the TOOLTIPTEXT of the matching
        /// handler. When the name matches no fragment, or no tooltip is found, it falls back to the
        /// resource string "&lt;handlerName&gt;.HandlerSettingName". A null or empty name returns
        /// an empty string.
        /// </summary>
        public static string GetHandlerCaption(string handlerName)
        {
            string result = string.Empty;

            if (!string.IsNullOrEmpty(handlerName))
            {
                string value = string.Empty;

                if (handlerName.Contains("Dorneno.Kcs.Persons."))
                {
                    value = (new ApplicationSettings().GetApplicationSetting("PersonIntegrationSettings"));
                }
                else if (handlerName.Contains("Dorneno.Kcs.Organizations."))
                {
                    value = (new ApplicationSettings().GetApplicationSetting("OrganizationIntegrationSettings"));
                }
                else if (handlerName.Contains("Dorneno.Kcs.Cases."))
                {
                    value = (new ApplicationSettings().GetApplicationSetting("CaseIntegrationSettings"));
                }
                else if (handlerName.Contains("Dorneno.Kcs.CaseTypes."))
                {
                    value = (new ApplicationSettings().GetApplicationSetting("CaseTypeIntegrationSettings"));
                }
                else if (handlerName.Contains("Dorneno.Kcs.Documents."))
                {
                    value = (new ApplicationSettings().GetApplicationSetting("DocumentIntegrationSettings"));
                }
                else if (handlerName.Contains("Dorneno.Kcs.Products."))
                {
                    value = (new ApplicationSettings().GetApplicationSetting("ProductIntegrationSettings"));
                }
                else if (handlerName.Contains("Dorneno.Kcs.Faqs."))
                {
                    value = (new ApplicationSettings().GetApplicationSetting("FaqIntegrationSettings"));
                }

                if (!string.IsNullOrEmpty(value))
                {
                    using (MemoryStream stream = new MemoryStream(UTF8Encoding.ASCII.GetBytes(value.ToUpperInvariant())))
                    {
                        XPathDocument doc = new XPathDocument(stream);
                        XPathNavigator nav = doc.CreateNavigator();
                        // Unlike the search settings above, this path starts at PARENTHANDLER as
                        // the root element, with no wrapper element around it.
                        XPathExpression expr = nav.Compile(string.Format("PARENTHANDLER/CHILDHANDLER[normalize-space(@NAME)='{0}']", handlerName.ToUpperInvariant()));
                        XPathNodeIterator it = nav.Select(expr);
                        if (it.Count > 0 && it.MoveNext())
                        {
                            // The tooltip comes back upper-cased, because the whole document was
                            // upper-cased before parsing.
                            result = it.Current.GetAttribute("TOOLTIPTEXT", "");
                        }
                    }
                }

                if (string.IsNullOrEmpty(result))
                {
                    result = Resources.ToString($"{handlerName}.HandlerSettingName");
                }
            }

            return result;
        }

        /// <summary>
        /// Makes one request to the OData base URL and returns true only for a non-empty body.
        /// Exceptions from the request are printed to the console and yield false. Reading
        /// EnvironmentVariable may itself query the database first.
        /// </summary>
        public static bool CheckOdataConnection()
        {
            using (KcsWebClient client = new KcsWebClient())
            {
                string odataUrl = ApplicationSettings.EnvironmentVariable.ODataBaseURL;
                Console.WriteLine("Odata url: " + odataUrl);
                try
                {
                    string applicationKcsSettingResult = client.DownloadString(odataUrl);
                    if (!string.IsNullOrEmpty(applicationKcsSettingResult))
                    {
                        Console.WriteLine("Connection to odata is successful");
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + ex.StackTrace);
                }
                return false;
            }
        }

        /// <summary>
        /// Does nothing unless the container environment flag is set and true. It then makes up to
        /// ten requests and returns as soon as one yields a non-empty body. Only a WebException
        /// leads to a pause and a retry; any other exception stops the loop at once. An empty body
        /// counts as an attempt, with no pause. After ten failed attempts the method returns
        /// without signalling the failure.
        /// </summary>
        public static void WaitForOdataConnection()
        {
            if (EnvironmentVariablesManager.IsContainerEnvironment.HasValue && EnvironmentVariablesManager.IsContainerEnvironment.Value)
            {
                using (KcsWebClient client = new KcsWebClient())
                {
                    string odataUrl = EnvironmentVariable.ODataBaseURL;
                    Console.WriteLine("Odata url: " + odataUrl);
                    int waitcount = 0;
                    while (waitcount < 10)
                    {
                        try
                        {
                            string applicationKcsSettingResult = client.DownloadString(odataUrl);
                            if (!string.IsNullOrEmpty(applicationKcsSettingResult))
                            {
                                Console.WriteLine("Connection to odata is successful");
                                return;
                            }
                        }
                        catch (WebException webex)
                        {
                            Console.WriteLine("Web exception details: " + webex.Message);
                            Console.WriteLine("WaitForOdataConnection: Not able to communicate with odata, retrying after 30 seconds");
                            System.Threading.Thread.Sleep(60000);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message + ex.StackTrace);
                            return;
                        }
                        waitcount++;
                    }
                }
            }
        }

        /// <summary>
        /// Reads CONFIGUREHOLIDAYLIST and converts the Date attribute of each Holiday element under
        /// any HolidayList element. It skips elements with no Date or an empty Date. This XML is
        /// not upper-cased, so the element and attribute names are case-sensitive here. An
        /// unparsable date or malformed XML throws to the caller.
        /// </summary>
        public static List<DateTime> GetHolidayList()
        {
            List<DateTime> holidayList = new List<DateTime>();
            string holidayListConfigurationSettingXML = "";           
            // No persistence manager is ever set on this instance, so disposing it has nothing to
            // release.
            using (ApplicationSettings repository = new ApplicationSettings())
            {
                holidayListConfigurationSettingXML = repository.GetApplicationSetting("CONFIGUREHOLIDAYLIST");
            }
               
            if (!string.IsNullOrEmpty(holidayListConfigurationSettingXML))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(holidayListConfigurationSettingXML);
                XmlNodeList nodes = doc.SelectNodes("//HolidayList/Holiday");
                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        if (node.Attributes != null && node.Attributes.Count > 0 && node.Attributes["Date"] != null && !string.IsNullOrEmpty(node.Attributes["Date"].Value))
                        {
                            // Convert.ToDateTime parses using the current culture, so the accepted
                            // date formats depend on the machine's culture settings.
                            holidayList.Add(Convert.ToDateTime(node.Attributes["Date"].Value));
                        }
                    }
                }
            }
            return holidayList;
        }

        #endregion

        /// <summary>
        /// Disposes the persistence manager whether it was injected or created lazily by
        /// SetApplicationSetting.
        /// </summary>
        public void Dispose()
        {
            if (this.persistenceManager != null)
            {
                this.persistenceManager.Dispose();
            }
            GC.SuppressFinalize(this);
        }
    }
}
