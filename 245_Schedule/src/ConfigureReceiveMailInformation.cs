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

/// <summary>
/// Holds receiving-mailbox settings for one location, filled from the XML in ConfiguredXmlValue.
/// </summary>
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

    public ConfigureReceiveMailInformation() => this._logger = LogManager.GetLogger(typeof(ConfigureReceiveMailInformation));

    /// <summary>
    /// Returns true, meaning the default configuration should be used, unless a LOCATION node
    /// matches. Empty XML or an empty location also gives true. If several nodes match, later ones
    /// overwrite earlier values.
    /// </summary>
    private bool setMailConfiguration(string location)
    {
        string configuredXmlValue = this.ConfiguredXmlValue;
        bool flag = true;
        if (!string.IsNullOrEmpty(configuredXmlValue))
        {
            if (!string.IsNullOrEmpty(location))
            {
                // UTF-8 encoding keeps non-ASCII characters in the XML intact.
                using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(configuredXmlValue)))
                {
                    XPathNavigator navigator = new XPathDocument((Stream) memoryStream).CreateNavigator();
                    // The NAME attribute is compared after normalize-space, while the location is
                    // only upper-cased, so attribute names must be stored in upper case.
                    XPathNodeIterator xpathNodeIterator = navigator.Select(navigator.Compile("EMAILCONFIGURATIONS/LOCATION[normalize-space(@NAME)=" + ToXPathLiteral(location.ToUpperInvariant()) + "]"));
                    if (xpathNodeIterator != null && xpathNodeIterator.Count > 0)
                    {
                        this._logger.Debug((object) "Got the Node in Xml");
                        foreach (XPathNavigator xpathNavigator in xpathNodeIterator)
                        {
                            XPathNavigator xpathNavigator1 = xpathNavigator.SelectSingleNode("MAILRECEIVERSERVER");
                            if (xpathNavigator1 != null)
                                this.MailReceiveServer = xpathNavigator1.Value;
                            XPathNavigator xpathNavigator2 = xpathNavigator.SelectSingleNode("MAILRECEIVERBOX");
                            if (xpathNavigator2 != null)
                                this.MailReceiverBox = xpathNavigator2.Value;
                            XPathNavigator xpathNavigator3 = xpathNavigator.SelectSingleNode("SENTBOXFOLDERNAME");
                            if (xpathNavigator3 != null)
                                this.SentBoxFolderName = xpathNavigator3.Value;
                            XPathNavigator xpathNavigator4 = xpathNavigator.SelectSingleNode("ARCHIVEFOLDERNAME");
                            if (xpathNavigator4 != null)
                                this.ArchiveFolderName = xpathNavigator4.Value;
                            XPathNavigator xpathNavigator5 = xpathNavigator.SelectSingleNode("CALLBACKNOTEFOLDERNAME");
                            if (xpathNavigator5 != null)
                                this.CallbackNoteFolderName = xpathNavigator5.Value;
                            XPathNavigator xpathNavigator6 = xpathNavigator.SelectSingleNode("MAILRECEIVERPORTNUMBER");
                            if (xpathNavigator6 != null)
                                this.MailReceiverPortNumber = xpathNavigator6.Value;
                            XPathNavigator xpathNavigator7 = xpathNavigator.SelectSingleNode("MAILRECEIVERAUTHENTICATIONMODE");
                            if (xpathNavigator7 != null)
                                this.MailReceiverAuthenticationMode = xpathNavigator7.Value;
                            XPathNavigator xpathNavigator8 = xpathNavigator.SelectSingleNode("MAILRECEIVERLOGIN");
                            if (xpathNavigator8 != null)
                                this.MailReceiverLogin = xpathNavigator8.Value;
                            XPathNavigator xpathNavigator9 = xpathNavigator.SelectSingleNode("MAILRECEIVERPASSWORD");
                            // The password is stored encrypted and decrypted here.
                            if (xpathNavigator9 != null)
                                this.MailReceiverPassword = Cryptographer.Decrypt(xpathNavigator9.Value);
                            XPathNavigator xpathNavigator10 = xpathNavigator.SelectSingleNode("MAILRECEIVERENABLESSL");
                            // bool.Parse throws on anything but "true" or "false" in any case; the
                            // exception is not caught in this method.
                            if (xpathNavigator10 != null)
                                this.EnableSsl = bool.Parse(xpathNavigator10.Value);
                            // Any matching node disables the defaults, even if it has no child
                            // elements.
                            flag = false;
                        }
                    }
                    else
                        this._logger.Debug((object) "Didnt found the Node in Xml");
                }
                this._logger.Debug((object) ("Value of useDefaultConfiguration " + flag.ToString()));
            }
        }
        return flag;
    }

    /// <summary>
    /// Quotes a value as an XPath string literal. XPath 1.0 has no escaping, so a value containing
    /// both quote kinds is split with concat. Example: a'b"c becomes concat('a',"'",'b"c').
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
    /// userId resolves to a location through the employee lookup; sessionId is not used.
    /// </summary>
    public bool fetchConfiguredAccountAgainstLocation(string userId, string sessionId) => this.setMailConfiguration(this.GetEmployeeById(userId));

    /// <summary>
    /// Returns the employee's location, or an empty string when the id is empty, nothing is found,
    /// or the call fails; errors are logged, not thrown.
    /// </summary>
    private string GetEmployeeById(string employeeId)
    {
        string str = string.Empty;
        IList<Employee> source = (IList<Employee>) null;
        if (!string.IsNullOrEmpty(employeeId))
        {
            try
            {
                this._logger.Debug((object) ("Employee Id " + employeeId));
                using (KcsWebClient kcsWebClient = new KcsWebClient())
                {
                    // Single quotes are doubled for the OData string literal, then the result is
                    // URL-escaped.
                    string str1 = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", (object) EnvironmentVariable.ODataBaseURL, (object) Uri.EscapeDataString(employeeId.Replace("'", "''")));
                    string json = kcsWebClient.DownloadString(str1);
                    if (!string.IsNullOrEmpty(json))
                        source = JsonConvert.DeserializeObject<Employee[]>(json.TrimStart('?', '(').TrimEnd(')', ';'));
                }
                if (source != null && source.Any<Employee>())
                    str = source.ElementAt<Employee>(0).Location;
                this._logger.Debug((object) ("Found Employee Location " + str));
            }
            catch (Exception ex)
            {
                this._logger.Error((object) ex);
            }
        }
        return str;
    }
}
