/*
 * Works out which incoming-mail account settings apply to a user.
 * fetchConfiguredAccountAgainstLocation gets the employee's location from the OData Employees
 * endpoint. setMailConfiguration then searches the XML in ConfiguredXmlValue for a LOCATION
 * element with that name and copies its child values into the public properties.
 * ConfiguredXmlValue must therefore be set before the fetch. The result is true when the caller
 * must fall back to defaults: there is no XML, no location or no matching element.
 */
using log4net;
using System;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Core.Global;
using static Dorneno.Kcs.Configuration.ApplicationSettings;

public class ConfigureReceiveMailInformation
{
    private ILog _logger;

    public string MailReceiveServer { get; set; }

    public string MailReceiverPortNumber { get; set; }

    public string MailReceiverLogin { get; set; }

    public string MailReceiverPassword { get; set; }

    public bool EnableSsl { get; set; }

    public string MailReceiverAuthenticationMode { get; set; }

    public string MailReceiverBox { get; set; }

    public string SentBoxFolderName { get; set; }

    public string ArchiveFolderName { get; set; }

    public string CallbackNoteFolderName { get; set; }

    /// <summary>
    /// Expected to hold an EMAILCONFIGURATIONS root with LOCATION children. The location is
    /// upper-cased and compared exactly with NAME after NAME's whitespace is trimmed, so NAME must
    /// be upper case to match.
    /// </summary>
    public string ConfiguredXmlValue { get; set; }

    public ConfigureReceiveMailInformation() => this._logger = LogManager.GetLogger(typeof(ConfigureReceiveMailInformation));

    private bool setMailConfiguration(string location)
    {
        string configuredXmlValue = this.ConfiguredXmlValue;
        // Only becomes false once a matching LOCATION has been applied, so every early exit
        // reports that defaults are needed.
        bool useDefaultConfiguration = true;
        if (!string.IsNullOrEmpty(configuredXmlValue))
        {
            if (!string.IsNullOrEmpty(location))
            {
                // UTF-8 encoding keeps non-ASCII characters in the XML intact.
                using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(configuredXmlValue)))
                {
                    XPathNavigator navigator = new XPathDocument(memoryStream).CreateNavigator();
                    // Malformed XML makes XPathDocument throw, and nothing here catches it, so the
                    // exception reaches the caller of fetchConfiguredAccountAgainstLocation.
                    XPathNodeIterator xpathNodeIterator = navigator.Select(navigator.Compile("EMAILCONFIGURATIONS/LOCATION[normalize-space(@NAME)=" + ToXPathLiteral(location.ToUpperInvariant()) + "]"));
                    if (xpathNodeIterator != null && xpathNodeIterator.Count > 0)
                    {
                        this._logger.Debug("Got the Node in Xml");
                        // When several LOCATION elements match, each is applied in document order.
                        // A later one overwrites only the properties whose child elements it has,
                        // and missing children leave earlier values in place.
                        foreach (XPathNavigator locationNode in xpathNodeIterator)
                        {
                            XPathNavigator receiveServerNode = locationNode.SelectSingleNode("MAILRECEIVERSERVER");
                            if (receiveServerNode != null)
                                this.MailReceiveServer = receiveServerNode.Value;
                            XPathNavigator receiverBoxNode = locationNode.SelectSingleNode("MAILRECEIVERBOX");
                            if (receiverBoxNode != null)
                                this.MailReceiverBox = receiverBoxNode.Value;
                            XPathNavigator sentBoxFolderNode = locationNode.SelectSingleNode("SENTBOXFOLDERNAME");
                            if (sentBoxFolderNode != null)
                                this.SentBoxFolderName = sentBoxFolderNode.Value;
                            XPathNavigator archiveFolderNode = locationNode.SelectSingleNode("ARCHIVEFOLDERNAME");
                            if (archiveFolderNode != null)
                                this.ArchiveFolderName = archiveFolderNode.Value;
                            XPathNavigator callbackNoteFolderNode = locationNode.SelectSingleNode("CALLBACKNOTEFOLDERNAME");
                            if (callbackNoteFolderNode != null)
                                this.CallbackNoteFolderName = callbackNoteFolderNode.Value;
                            XPathNavigator portNumberNode = locationNode.SelectSingleNode("MAILRECEIVERPORTNUMBER");
                            if (portNumberNode != null)
                                this.MailReceiverPortNumber = portNumberNode.Value;
                            XPathNavigator authenticationModeNode = locationNode.SelectSingleNode("MAILRECEIVERAUTHENTICATIONMODE");
                            if (authenticationModeNode != null)
                                this.MailReceiverAuthenticationMode = authenticationModeNode.Value;
                            XPathNavigator loginNode = locationNode.SelectSingleNode("MAILRECEIVERLOGIN");
                            if (loginNode != null)
                                this.MailReceiverLogin = loginNode.Value;
                            XPathNavigator passwordNode = locationNode.SelectSingleNode("MAILRECEIVERPASSWORD");
                            if (passwordNode != null)
                                this.MailReceiverPassword = Cryptographer.Decrypt(passwordNode.Value);
                            XPathNavigator enableSslNode = locationNode.SelectSingleNode("MAILRECEIVERENABLESSL");
                            if (enableSslNode != null)
                                this.EnableSsl = bool.Parse(enableSslNode.Value);
                            useDefaultConfiguration = false;
                        }
                    }
                    else
                        this._logger.Debug("Didnt found the Node in Xml");
                }
                this._logger.Debug("Value of useDefaultConfiguration " + useDefaultConfiguration.ToString());
            }
        }
        return useDefaultConfiguration;
    }

    /// <summary>
    /// XPath 1.0 string literals have no escape character, so this picks single quotes, then double
    /// quotes, and otherwise builds a concat. For a'b"c the result is concat('a',"'",'b"c').
    /// </summary>
    private static string ToXPathLiteral(string value)
    {
        if (!value.Contains("'"))
            return "'" + value + "'";
        if (!value.Contains("\""))
            return "\"" + value + "\"";
        return "concat('" + value.Replace("'", "',\"'\",'") + "')";
    }

    /// <summary>
    /// An employee whose location is not found yields an empty string and therefore true, meaning
    /// defaults.
    /// </summary>
    public bool fetchConfiguredAccountAgainstLocation(string userId, string sessionId) => this.setMailConfiguration(this.GetEmployeeById(userId));

    /// <summary>
    /// Returns the first matching employee's Location. An empty id, no match or any failure gives
    /// an empty string, and failures are logged rather than thrown.
    /// </summary>
    private string GetEmployeeById(string employeeId)
    {
        string location = string.Empty;
        IList<Employee> source = null;
        if (!string.IsNullOrEmpty(employeeId))
        {
            try
            {
                this._logger.Debug("Employee Id " + employeeId);
                using (KcsWebClient kcsWebClient = new KcsWebClient())
                {
                    // Single quotes are doubled for the OData string literal before URL-escaping,
                    // so O'Neil becomes O''Neil and then O%27%27Neil.
                    string json = kcsWebClient.DownloadString(string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", EnvironmentVariable.ODataBaseURL, Uri.EscapeDataString(employeeId.Replace("'", "''"))));
                    if (!string.IsNullOrEmpty(json))
                        source = JsonConvert.DeserializeObject<Employee[]>(json.TrimStart('?', '(').TrimEnd(')', ';'));
                }
                if (source != null && source.Any<Employee>())
                    location = source.ElementAt<Employee>(0).Location;
                this._logger.Debug("Found Employee Location " + location);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
            }
        }
        return location;
    }
}
