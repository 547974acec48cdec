using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.XPath;
using log4net;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using Dorneno.Kcs.Email.Dtos;

/// <summary>
/// Holds the mail receiver settings for one location. They are read from ConfiguredXmlValue, which
/// the caller must set before fetching.
/// </summary>
public class ConfigureReceiveMailInformation
{
    private ILog _logger;
    /// <summary>
    /// This property will help in getting/setting the mailReceiverServer.
    /// </summary>
    public string MailReceiveServer { get; set; }

    /// <summary>
    /// This property will help in getting/setting the mailReceiverPortNumber.
    /// </summary>
    public string MailReceiverPortNumber { get; set; }

    /// <summary>
    /// This property will help in getting/setting the mailReceiverLogin.
    /// </summary>
    public string MailReceiverLogin { get; set; }

    /// <summary>
    /// This property will help in getting/setting the mailReceiverPassword.
    /// </summary>
    public string MailReceiverPassword { get; set; }

    /// <summary>
    /// This property will help in getting/setting the flag enableSSL.
    /// </summary>
    public bool EnableSsl { get; set; }

    /// <summary>
    /// This property will help in getting/setting the mailReceiverAuthenticationMode.
    /// </summary>
    public string MailReceiverAuthenticationMode { get; set; }

    /// <summary>
    /// This property will help in getting/setting the mailReceiverBox.
    /// </summary>
    public string MailReceiverBox { get; set; }

    /// <summary>
    /// This property will help in getting/setting the sentBoxFolderName.
    /// </summary>
    public string SentBoxFolderName { get; set; }

    /// <summary>
    /// This property will help in getting/setting the archiveFolderName.
    /// </summary>
    public string ArchiveFolderName { get; set; }

    /// <summary>
    /// This property will help in getting/setting the callbackNoteFolderName.
    /// </summary>
    public string CallbackNoteFolderName { get; set; }

    /// <summary>
    /// This property will get/set the mail configuration xml value.
    /// </summary>
    public string ConfiguredXmlValue { get; set; }

    /// <summary>
    /// This is a constructor of ConfigureReceiveMailInformation class.
    /// </summary>
    public ConfigureReceiveMailInformation()
    {
        _logger = LogManager.GetLogger(typeof(ConfigureReceiveMailInformation));
    }

    #region [Private Methods]

    /// <summary>
    /// This method will gather and read configured mail setting against location from configuration service.
    /// </summary>
    /// <param name="location">parameter location is of type string</param>
    /// <returns>bool</returns>
    private bool setMailConfiguration(string location)
    {
        // If the XML or the location is empty, nothing is read and the method returns true,
        // meaning the defaults should be used.
        string configurationXml = ConfiguredXmlValue;
        bool useDefaultConfiguration = true;
        if (!string.IsNullOrEmpty(configurationXml) && !string.IsNullOrEmpty(location))
        {
            // The XML string is read directly, so every character is kept as it is.
            using (StringReader configurationMemoryStream = new StringReader(configurationXml))
            {
                XPathDocument configurationXmlDocument = new XPathDocument(configurationMemoryStream);
                XPathNavigator configurationXmlNavigator = configurationXmlDocument.CreateNavigator();
                // The location is upper-cased and compared against the NAME attribute after
                // whitespace is trimmed. NAME values in the XML must therefore be upper case to
                // match. The location is inserted into the expression as a quoted XPath literal, so
                // quote characters in it are matched as text.
                XPathExpression locationConfigurationXpathInformation = configurationXmlNavigator.Compile("EMAILCONFIGURATIONS/LOCATION[normalize-space(@NAME)=" + toXPathLiteral(location.ToUpperInvariant()) + "]");
                XPathNodeIterator configurationInformationNodeIterator = configurationXmlNavigator.Select(locationConfigurationXpathInformation);
                if ((null != configurationInformationNodeIterator) && (configurationInformationNodeIterator.Count > 0))
                {
                    _logger.Debug("Got the Node in Xml");

                    // If several LOCATION nodes match, they are applied in document order. Later
                    // nodes overwrite the fields they contain, and fields missing from a node keep
                    // their earlier values.
                    foreach (XPathNavigator configurationXmlInformationNode in configurationInformationNodeIterator)
                    {
                        XPathNavigator configurationMailServer = configurationXmlInformationNode.SelectSingleNode("MAILRECEIVERSERVER");
                        if (null != configurationMailServer)
                        {
                            this.MailReceiveServer = configurationMailServer.Value;
                        }

                        XPathNavigator invoiceMailBox = configurationXmlInformationNode.SelectSingleNode("MAILRECEIVERBOX");
                        if (null != invoiceMailBox)
                        {
                            this.MailReceiverBox = invoiceMailBox.Value;
                        }

                        XPathNavigator configurationSentBox = configurationXmlInformationNode.SelectSingleNode("SENTBOXFOLDERNAME");
                        if (null != configurationSentBox)
                        {
                            this.SentBoxFolderName = configurationSentBox.Value;
                        }

                        XPathNavigator configurationArchiveFolder = configurationXmlInformationNode.SelectSingleNode("ARCHIVEFOLDERNAME");

                        if (null != configurationArchiveFolder)
                        {
                            this.ArchiveFolderName = configurationArchiveFolder.Value;
                        }
                        XPathNavigator configurationCallbackNoteFolder = configurationXmlInformationNode.SelectSingleNode("CALLBACKNOTEFOLDERNAME");

                        if (null != configurationCallbackNoteFolder)
                        {
                            this.CallbackNoteFolderName = configurationCallbackNoteFolder.Value;
                        }

                        XPathNavigator configurationservicePortNo = configurationXmlInformationNode.SelectSingleNode("MAILRECEIVERPORTNUMBER");
                        if (null != configurationservicePortNo)
                        {
                            this.MailReceiverPortNumber = configurationservicePortNo.Value;
                        }

                        XPathNavigator configurationAuthMode = configurationXmlInformationNode.SelectSingleNode("MAILRECEIVERAUTHENTICATIONMODE");
                        if (null != configurationAuthMode)
                        {
                            this.MailReceiverAuthenticationMode = configurationAuthMode.Value;
                        }

                        XPathNavigator configurationAddress = configurationXmlInformationNode.SelectSingleNode("MAILRECEIVERLOGIN");
                        if (null != configurationAddress)
                        {
                            this.MailReceiverLogin = configurationAddress.Value;
                        }

                        XPathNavigator configurationPassword = configurationXmlInformationNode.SelectSingleNode("MAILRECEIVERPASSWORD");
                        if (null != configurationPassword)
                        {
                            // Only the decrypted password is kept in the property. If decryption
                            // fails, the exception leaves the method.
                            this.MailReceiverPassword = Cryptographer.Decrypt(configurationPassword.Value);
                        }

                        XPathNavigator configuratonSSL = configurationXmlInformationNode.SelectSingleNode("MAILRECEIVERENABLESSL");
                        if (null != configuratonSSL)
                        {
                            // bool.Parse accepts only "true" or "false", in any case. Any other
                            // text throws out of this method.
                            this.EnableSsl = bool.Parse(configuratonSSL.Value);
                        }

                        // This is reached only when at least one node matched. A matched node with
                        // no child elements still counts as configured.
                        useDefaultConfiguration = false;
                    }
                }
                else
                {
                    _logger.Debug("Didnt found the Node in Xml");
                }
            }
            _logger.Debug("Value of useDefaultConfiguration " + useDefaultConfiguration);
        }

        return useDefaultConfiguration;
    }

    /// <summary>
    /// Returns the value as an XPath string literal.
    /// </summary>
    private static string toXPathLiteral(string value)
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
    #endregion [Private Methods]

    /// <summary>
    /// This method will gather and read configured mail setting for user.
    /// </summary>
    /// <param name="userId">parameter userId is of type string</param>
    /// <param name="sessionId">parameter sessionId is of type string</param>
    /// <returns>boolean</returns>
    public bool fetchConfiguredAccountAgainstLocation(string userId, string sessionId)
    {

        // sessionId is not used. The user id is resolved to a location, and that location selects
        // the settings. Returns true when the defaults should be used.
        return setMailConfiguration(GetEmployeeById(userId));
    }

    /// <summary>
    /// Returns the location of the first employee with this id. It returns an empty string when the
    /// id is empty, when no employee is found, or when any error occurs; errors are logged and not
    /// thrown.
    /// </summary>
    private string GetEmployeeById(string employeeId)
    {
        string employeeLocation = string.Empty;
        System.Collections.Generic.IList<Employee> employeesList = null;
        if (!string.IsNullOrEmpty(employeeId))
        {
           try
            {
                _logger.Debug("Employee Id " + employeeId);
                using (KcsWebClient wb = new KcsWebClient())
                {
                    // Apostrophes are doubled to fit OData string literal rules, and the result is
                    // then URL-escaped. For example, O'Neil becomes O''Neil and then O%27%27Neil.
                    string sUrl = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?",
                        EnvironmentVariable.ODataBaseURL, Uri.EscapeDataString(employeeId.Replace("'", "''")));
                    var employeeJSONResponse = wb.DownloadString(sUrl);
                    if (!string.IsNullOrEmpty(employeeJSONResponse))
                    {
                        // The response comes in a JSONP wrapper, because of callback=?. Stripping
                        // leading '?' and '(' and trailing ')' and ';' leaves the bare JSON array.
                        employeesList = JsonConvert.DeserializeObject<Employee[]>(employeeJSONResponse.TrimStart('?', '(').TrimEnd(')', ';'));
                    }
                }
                if (employeesList != null && employeesList.Any())
                {
                    employeeLocation = employeesList[0].Location;
                }
                _logger.Debug("Found Employee Location " + employeeLocation);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
        return employeeLocation;
    }
}
