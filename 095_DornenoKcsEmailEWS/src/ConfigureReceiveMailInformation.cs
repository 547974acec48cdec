/*
 * Holds the mail-receiving settings for one employee's location, read from the XML string in
 * ConfiguredXmlValue. fetchConfiguredAccountAgainstLocation looks the employee up through the
 * OData Employees endpoint to get a location. It then finds LOCATION elements whose NAME matches
 * and copies each child value it finds into the matching property. The returned boolean tells the
 * caller whether to fall back to default configuration, and it is true when nothing was read.
 * ConfiguredXmlValue must be set before the fetch; otherwise defaults are reported.
 */
using Dorneno.Kcs.Core.Global;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.XPath;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Email.Dtos;
using Newtonsoft.Json;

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
    public string ConfiguredXmlValue { get; set; }

    public ConfigureReceiveMailInformation()
    {
        _logger = LogManager.GetLogger(typeof(ConfigureReceiveMailInformation));
    }

    #region Private Functions
    /// <summary>
    /// Returns true (use defaults) when the XML or the location is empty or no LOCATION matches. It
    /// returns false once at least one match was read. A child element missing from a match leaves
    /// that property's earlier value, and with several matches the later ones overwrite the earlier
    /// ones.
    /// </summary>
    private bool setMailConfiguration(string location)
    {
        string configuredXmlvalue = ConfiguredXmlValue;
        bool useDefaultConfiguration = true; //the value false can be changed in case the configuration xml is setup for an employee
        if (!string.IsNullOrEmpty(configuredXmlvalue) && !string.IsNullOrEmpty(location))
        {
            // The XML string is read as text, so non-ASCII names and values are kept as they are.
            using (var stream = new StringReader(configuredXmlvalue))
            {
                XPathDocument xDoc = new XPathDocument(stream);
                XPathNavigator navigator = xDoc.CreateNavigator();
                // The location is upper-cased and only the NAME attribute is
                // whitespace-normalised, so NAME must be stored in upper case. For example,
                // location Oslo matches NAME=" OSLO " but not NAME="Oslo".
                XPathExpression xPathExpression = navigator.Compile("EMAILCONFIGURATIONS/LOCATION[normalize-space(@NAME)=" + ToXPathLiteral(location.ToUpperInvariant()) + "]");
                XPathNodeIterator nodeIterator = navigator.Select(xPathExpression);
                if (nodeIterator != null && nodeIterator.Count > 0)
                {
                    _logger.Debug("Got the Node in Xml");

                    foreach (XPathNavigator n in nodeIterator)
                    {
                        XPathNavigator navRecServer = n.SelectSingleNode("MAILRECEIVERSERVER");
                        if (navRecServer != null)
                        {
                            MailReceiveServer = navRecServer.Value;
                        }
                        XPathNavigator navRecBox = n.SelectSingleNode("MAILRECEIVERBOX");
                        if (navRecBox != null)
                        {
                            MailReceiverBox = navRecBox.Value;
                        }
                        XPathNavigator navSentBox = n.SelectSingleNode("SENTBOXFOLDERNAME");
                        if (navSentBox != null)
                        {
                            SentBoxFolderName = navSentBox.Value;
                        }
                        XPathNavigator navArchiveFolderName = n.SelectSingleNode("ARCHIVEFOLDERNAME");
                        if (navArchiveFolderName != null)
                        {
                            ArchiveFolderName = navArchiveFolderName.Value;
                        }
                        XPathNavigator navCallbackNoteFolderName = n.SelectSingleNode("CALLBACKNOTEFOLDERNAME");
                        if (navCallbackNoteFolderName != null)
                        {
                            CallbackNoteFolderName = navCallbackNoteFolderName.Value;
                        }

                        XPathNavigator navRecPort = n.SelectSingleNode("MAILRECEIVERPORTNUMBER");
                        if (navRecPort != null)
                        {
                            MailReceiverPortNumber = navRecPort.Value;
                        }

                        XPathNavigator navRecAuthentiMode = n.SelectSingleNode("MAILRECEIVERAUTHENTICATIONMODE");
                        if (navRecAuthentiMode != null)
                        {
                            MailReceiverAuthenticationMode = navRecAuthentiMode.Value;
                        }
                        XPathNavigator navRecLogin = n.SelectSingleNode("MAILRECEIVERLOGIN");
                        if (navRecLogin != null)
                        {
                            MailReceiverLogin = navRecLogin.Value;
                        }
                        XPathNavigator navRecPwd = n.SelectSingleNode("MAILRECEIVERPASSWORD");
                        if (navRecPwd != null)
                        {
                            // The password element holds ciphertext, and only the decrypted value
                            // is kept.
                            MailReceiverPassword = Cryptographer.Decrypt(navRecPwd.Value);
                        }
                        XPathNavigator navRecEnableSsl = n.SelectSingleNode("MAILRECEIVERENABLESSL");
                        if (navRecEnableSsl != null)
                        {
                            // bool.Parse accepts only true or false, in any letter case and with
                            // surrounding whitespace. Any other text throws out of this method,
                            // since there is no catch here.
                            EnableSsl = bool.Parse(navRecEnableSsl.Value);
                        }
                        useDefaultConfiguration = false;
                    }
                }
                else
                {
                    _logger.Debug("Didnt found the Node in Xml");
                }
            }
            _logger.Debug("Value of useDefaultConfiguration " + useDefaultConfiguration.ToString());
        }
        return useDefaultConfiguration;
    }

    /// <summary>
    /// Wraps a value as an XPath 1.0 string literal, which has no escape syntax. It uses single
    /// quotes when the value has none, double quotes when it has only single quotes, and otherwise
    /// a concat of pieces. Example: A'B"C becomes concat('A',"'",'B"C').
    /// </summary>
    private static string ToXPathLiteral(string value)
    {
        if (!value.Contains("'"))
        {
            return "'" + value + "'";
        }
        if (!value.Contains("\""))
        {
            return "\"" + value + "\"";
        }
        return "concat('" + value.Replace("'", "',\"'\",'") + "')";
    }
    #endregion Private Functions

    #region Public Functions

    /// <summary>
    /// An employee whose lookup fails or has no location yields an empty location, which makes the
    /// result true.
    /// </summary>
    public bool fetchConfiguredAccountAgainstLocation(string userId, string sessionId)
    {
        return setMailConfiguration(GetEmployeeById(userId));
    }

    /// <summary>
    /// Queries the OData Employees set filtered by ID and returns the first result's Location. It
    /// returns an empty string when the id is empty, nothing is found or any step throws; the error
    /// is logged.
    /// </summary>
    private string GetEmployeeById(string employeeId)
    {
        string Location = string.Empty;

        IList<Employee> _list = null;

        if(!string.IsNullOrEmpty(employeeId))
        {
            try
            {
                _logger.Debug("Employee Id " + employeeId);
                using (var webClient = new KcsWebClient())
                {
                    // Single quotes in the id are doubled, as OData string literals require,
                    // before URL escaping. %20 and %27 are the encoded spaces and quotes around
                    // the literal. Example: id A'B becomes ID eq 'A''B' before escaping.
                    var requestUri = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, Uri.EscapeDataString(employeeId.Replace("'", "''")));
                    var json = webClient.DownloadString(requestUri);

                    if (!string.IsNullOrEmpty(json))
                    {
                        // callback=? asks for a JSONP-style reply. Leading '?' and '(' and
                        // trailing ')' and ';' characters are trimmed so that only the JSON array
                        // is deserialized.
                        _list = JsonConvert.DeserializeObject<Employee[]>(json.TrimStart(new[] { '?', '(' }).TrimEnd(new[] { ')', ';' }));
                    }
                }

                if (_list != null && _list.Any())
                {
                    // Only the first employee is used when the filter returns more than one.
                    Location = _list[0].Location;

                }
                _logger.Debug("Found Employee Location " + Location);
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
            }
        }
        return Location;
    }
    #endregion Public Functions
}
