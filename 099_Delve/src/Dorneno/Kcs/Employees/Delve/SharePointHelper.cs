/*
 * Fetches one employee's SharePoint user profile as Atom XML and maps selected properties onto an
 * EmployeeDto. Initialize must run first. It gets an app-only access token with the configured
 * client certificate, stores it as a bearer header on a shared KcsWebClient, and creates a
 * GraphApiHelper that is used for the picture. FetchEmployeeDetail then downloads the XML, strips
 * two attribute texts, and walks each key/value element, using small helpers to read, clean and
 * convert the values. A field is filled only when its name appears in HandlerSettings.SyncFields,
 * and errors in this path are logged and give null or empty results instead of being thrown.
 */
using Dorneno.Kcs.Configuration;
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using log4net.Repository.Hierarchy;
using Microsoft.Identity.Client.Kerberos;
using PnP.Framework;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Policy;
using System.Text.RegularExpressions;
using System.Xml;
using KcsWebClient = Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient;
using AuthenticationManager = PnP.Framework.AuthenticationManager;

namespace Dorneno.Kcs.Employees.Delve
{
    /// <summary>
    /// Lifecycle is construct, Initialize, one or more FetchEmployeeDetail calls, then Dispose,
    /// which releases the web client and Graph helper made in Initialize.
    /// </summary>
    internal class SharePointHelper : IDisposable
    {
        /// <summary>
        /// Used for every profile and picture download. It carries the authorization header, so it
        /// is null until Initialize runs, and a fetch before then throws inside the try and returns
        /// null.
        /// </summary>
        KcsWebClient _webClient = null;

        /// <summary>
        /// Static, so all instances share one logger, and each constructor call assigns it again
        /// with the same type-based logger.
        /// </summary>
        static ILog _logger = null;

        /// <summary>
        /// Created only after a non-empty token was obtained, and used here only to get picture
        /// data.
        /// </summary>
        GraphApiHelper _graphApiHelper = null;

        internal SharePointHelper()
        {
            _logger = LogManager.GetLogger(typeof(SharePointHelper));
        }

        /// <summary>
        /// Returns true once a non-empty token has been attached as the authorization header. An
        /// empty token leaves the result false and no Graph helper is created.
        /// </summary>
        internal Boolean Initialize()
        {
            Boolean ret = false;

            try
            {
                _webClient = new KcsWebClient();
                string token = GetToken();
                if (string.IsNullOrEmpty(token) == false)
                {
                    // The value has the form "Bearer <token>", so later downloads through this
                    // client carry the token.
                    _webClient.AddWebHeader("authorization", "Bearer " + token.ToString());

                    ret = true;

                    // Initialize Graph Api 
                    _graphApiHelper = new GraphApiHelper();
                    _graphApiHelper.Initialize();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return ret;
        }

        /// <summary>
        /// Requests a token for HandlerSettings.ApiUrl with certificate-based app credentials
        /// (client id, certificate, password, tenant). Any exception is logged and leaves the empty
        /// string, which Initialize treats as failure. The using block disposes the manager once
        /// the token is read.
        /// </summary>
        private string GetToken()
        {
            string token = string.Empty;

            try
            {
                using (AuthenticationManager authenticationManager = new AuthenticationManager(
                                                                    HandlerSettings.ClientId,
                                                                    HandlerSettings.ClientCertificate,
                                                                    HandlerSettings.ClientCertificatePassword,
                                                                    HandlerSettings.TenantId))
                {
                    token = authenticationManager.GetAccessToken(HandlerSettings.ApiUrl);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return token;
        }

        /// <summary>
        /// Returns null when the address is null or empty, when the response has no profile
        /// elements, or when any step throws. Otherwise the DTO has only the synced fields set, and
        /// the others keep their defaults.
        /// </summary>
        internal EmployeeDto FetchEmployeeDetail(String emailAddress)
        {
            EmployeeDto employeeInfo = null;

            try
            {
                if (string.IsNullOrEmpty(emailAddress) == false)
                {

                    // ApiUrl doubles as a format string here, and its {0} placeholder receives the
                    // email address as given.
                    string url = string.Format(HandlerSettings.ApiUrl, emailAddress);

                    string entryXml = _webClient.DownloadString(url);

                    // Capture wanted profile tags 
                    XmlDocument xmlData = new XmlDocument();

                    // The text is cleaned before LoadXml, so the parser never sees the removed
                    // attribute texts.
                    entryXml = RemoveNamespaces(entryXml);
                    xmlData.LoadXml(entryXml);

                    // These prefixes must map to the same namespace URIs that the response uses.
                    // Otherwise the XPath below matches nothing and the method returns null.
                    XmlNamespaceManager nsm = new XmlNamespaceManager(xmlData.NameTable);
                    nsm.AddNamespace("ns", "http://www.w3.org/2005/Atom");
                    nsm.AddNamespace("d", "http://schemas.microsoft.com/ado/2007/08/dataservices");
                    nsm.AddNamespace("m", "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata");

                    // Each d:element is one profile property with a d:Key and a d:Value. The key,
                    // compared in lower case, picks the branch below.
                    XmlNodeList nodeList = xmlData.SelectNodes("ns:entry/ns:content/m:properties/d:UserProfileProperties/d:element", nsm);

                    if (nodeList != null && nodeList.Count > 0)
                    {
                        // The DTO is created as soon as there is at least one element, even if no
                        // key later matches a synced field.
                        employeeInfo = new EmployeeDto();

                        foreach (XmlNode node in nodeList)
                        {
                            string propertyName = GetStringValue(node, "d:Key", nsm);
                            // Keys that are not listed fall through untouched. A missing key reads
                            // as an empty string and also matches no case.
                            switch (propertyName.ToLowerInvariant())
                            {
                                case "sps-skills":
                                case "sps-responsibility":
                                    // Skills 
                                    if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("SKILLS"))
                                    {
                                        List<SkillDto> skills = GetSkills(node, nsm);

                                        // Skills from both keys are merged into one list. The
                                        // first non-empty key sets the list. A later sps-skills
                                        // list is placed in front and a later sps-responsibility
                                        // list at the end. For example, responsibility "R"
                                        // followed by skills "S" gives [S, R].
                                        if (employeeInfo.Skills == null || employeeInfo.Skills.Count == 0)
                                        {
                                            employeeInfo.Skills = skills;
                                        }
                                        else if (skills != null && skills.Any() == true)
                                        {
                                            if (string.Compare(propertyName, "sps-skills", StringComparison.OrdinalIgnoreCase) == 0)
                                            {
                                                skills.AddRange(employeeInfo.Skills);
                                                employeeInfo.Skills = skills;
                                            }
                                            else
                                            {
                                                employeeInfo.Skills.AddRange(skills);
                                            }
                                        }
                                    }
                                    break;
                                case "maandag":
                                case "dinsdag":
                                case "vrijdag":
                                case "woensdag":
                                case "donderdag":
                                    // Working hours
                                    if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("WORKINGHOURS"))
                                    {
                                        // Each non-empty day becomes a line "key: value" with the
                                        // key in lower case, and lines are joined by newlines in
                                        // element order. For example, two days both set to "8-17"
                                        // give two lines.
                                        string weekday = ToString(node, nsm);
                                        if (string.IsNullOrEmpty(weekday) == false)
                                        {
                                            if (string.IsNullOrEmpty(employeeInfo.WorkingHours) == false)
                                            {
                                                employeeInfo.WorkingHours += Environment.NewLine;
                                            }
                                            employeeInfo.WorkingHours += (propertyName.ToLowerInvariant() + ": " + weekday);
                                        }
                                    }
                                    break;

                                case "opmerkingen":
                                    // Note 
                                    if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("NOTE"))
                                    {
                                        // Assigned even when empty, so an element holding "-"
                                        // clears Note to an empty string.
                                        employeeInfo.Note = ToString(node, nsm);
                                    }
                                    break;

                                case "cellphone":
                                    // Mobile phone number 
                                    if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("MOBILENUMBER"))
                                    {
                                        employeeInfo.MobileNumber = ToString(node, nsm);
                                    }
                                    break;

                                case "workphone":
                                    // Work phone number 
                                    if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("PHONENUMBER"))
                                    {
                                        employeeInfo.PhoneNumber = ToString(node, nsm);
                                    }
                                    break;

                                case "vervanging":
                                    // Proxy 
                                    if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("PROXY"))
                                    {
                                        employeeInfo.Proxy = ToString(node, nsm);
                                    }
                                    break;

                                case "department":
                                    // Department 
                                    if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("DEPARTMENT"))
                                    {
                                        // Gets null when the value is empty or "-".
                                        employeeInfo.Department = GetDepartment(node, nsm);
                                    }
                                    break;

                                //Date of Birth
                                case "sps-birthday":
                                    if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("DATEOFBIRTH"))
                                    {
                                        string dateOfBirth = ToString(node, nsm);

                                        if (string.IsNullOrEmpty(dateOfBirth) == false)
                                        {
                                            DateTime value;
                                            // Only the text before the first space is kept, which
                                            // drops any time part. Day-month-year is then tried
                                            // with two- or one-digit day and month. For example,
                                            // "05-3-1980 00:00" becomes "05-3-1980", fails
                                            // dd-MM-yyyy and matches dd-M-yyyy, giving 5 March
                                            // 1980. If no pattern fits, DateOfBirth keeps its
                                            // default.
                                            dateOfBirth = dateOfBirth.Split(' ')[0];
                                            if (DateTime.TryParseExact(dateOfBirth, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out value))
                                                employeeInfo.DateOfBirth = value;
                                            else if (DateTime.TryParseExact(dateOfBirth, "dd-M-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out value))
                                                employeeInfo.DateOfBirth = value;
                                            else if (DateTime.TryParseExact(dateOfBirth, "d-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out value))
                                                employeeInfo.DateOfBirth = value;
                                            else if (DateTime.TryParseExact(dateOfBirth, "d-M-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out value))
                                                employeeInfo.DateOfBirth = value;
                                        }
                                    }
                                    break;
                            }
                        }

                        // Picture Data of employee 
                        if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("PICTUREDATA"))
                        {
                            employeeInfo.PictureData = _graphApiHelper.GetPictureData(emailAddress, "https://graph.microsoft.com/v1.0/users/{0}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return employeeInfo;
        }

        /// <summary>
        /// Required to remove below XML Namespaces
        /// type="application/xml" 
        /// m:type="SP.KeyValue"
        /// </summary>
        public static string RemoveNamespaces(string entryXml)
        {
            // Plain string replacement, not XML-aware: it removes exactly these two attribute
            // texts wherever they occur and leaves the rest of the markup as it is. Null or empty
            // input is returned unchanged.
            if (string.IsNullOrEmpty(entryXml) == false)
            {
                entryXml = entryXml.Replace("type=\"application/xml\"", "");
                entryXml = entryXml.Replace("m:type=\"SP.KeyValue\"", "");
            }
            return entryXml;
        }

        /// <summary>
        /// Reads d:Value and passes non-empty text through HtmlParser.ToPlaintext. Returns an empty
        /// string when the value is missing, equals "-", or the conversion throws.
        /// </summary>
        private string ToString(XmlNode entry, XmlNamespaceManager nsm)
        {
            string value = string.Empty;

            try
            {
                value = GetStringValue(entry, "d:Value", nsm);
                if (string.IsNullOrEmpty(value) == false)
                {
                    value = HtmlParser.ToPlaintext(value);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return value;
        }

        /// <summary>
        /// Returns null rather than an empty list when the element or its value is missing, so the
        /// caller's merge keeps any list it already has.
        /// </summary>
        private List<SkillDto> GetSkills(XmlNode entry, XmlNamespaceManager nsm)
        {
            List<SkillDto> skillList = null;

            try
            {
                if (entry != null)
                {
                    string value = GetStringValue(entry, "d:Value", nsm);

                    if (string.IsNullOrEmpty(value) == false)
                    {
                        skillList = new List<SkillDto>();
                        // One SkillDto is made per '|'-separated piece, with Name copied from the
                        // cleaned Description. For example, "C#|SQL" gives two skills named "C#"
                        // and "SQL".
                        string[] desList = value.Split('|');
                        foreach (var des in desList)
                        {
                            SkillDto skill = new SkillDto();
                            skill.Description = HtmlParser.ToPlaintext(des);
                            skill.Description = StringFunctions.ReplaceDoubleQuote(skill.Description);
                            skill.Name = skill.Description;
                            skillList.Add(skill);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return skillList;
        }

        /// <summary>
        /// Downloads the image at the absolute URL held in d:Value with the authenticated client,
        /// stores the bytes as a DownloadTicket in the employee picture cache path, and returns the
        /// ticket id. The result is an empty string when the value is not an absolute URI, the
        /// download returns null, ticket creation returns null, or any step throws.
        /// </summary>
        private string GetPictureData(XmlNode entry, XmlNamespaceManager nsm)
        {
            string ticketId = string.Empty;

            try
            {

                if (entry != null)
                {
                    string value = GetStringValue(entry, "d:Value", nsm);
                    if (Uri.TryCreate(value, UriKind.Absolute, out _))
                    {
                        _logger.Debug(string.Format("Download Url - {0}", value));
                        var pictureData = _webClient.DownloadData(value);

                        if (pictureData != null)
                        {
                            // A new GUID per call keeps cached file names from colliding between
                            // employees or repeated fetches.
                            string fileName = Guid.NewGuid().ToString() + "_DELVE.jpg";
                            DownloadTicket ticket = DownloadTicket.CreateFromByteArray(pictureData, null, fileName,
                                                            Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath);
                            if (ticket != null)
                            {
                                ticketId = ticket.TicketId;
                                _logger.Debug(string.Format("Download ticket id - {0}", ticketId));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return ticketId;
        }

        /// <summary>
        /// Returns null when the value is missing, empty or "-".
        /// </summary>
        private DepartmentDto GetDepartment(XmlNode entry, XmlNamespaceManager nsm)
        {
            DepartmentDto department = null;

            try
            {
                if (entry != null)
                {
                    string value = GetStringValue(entry, "d:Value", nsm);

                    if (string.IsNullOrEmpty(value) == false)
                    {
                        department = new DepartmentDto();
                        // Id is the lower-cased trimmed name, so "  Sales " gives Name "Sales" and
                        // Id "sales", and names that differ only in case share an Id.
                        department.Name = value.Trim();
                        department.Id = department.Name.ToLowerInvariant();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return department;
        }

        /// <summary>
        /// Selects the first node matching xpath relative to xn. Attributes yield their Value, and
        /// elements yield InnerText, the joined text of all descendants. A missing node or a thrown
        /// XPath error gives an empty string.
        /// </summary>
        private string GetStringValue(XmlNode xn, string xpath, XmlNamespaceManager nsm)
        {
            string value = string.Empty;

            try
            {
                XmlNode node = xn.SelectSingleNode(xpath, nsm);
                if (node != null)
                {
                    value = (node.NodeType == XmlNodeType.Attribute ? node.Value : node.InnerText);
                }

                // A lone "-" counts as no value, so callers treat it like an empty field.
                if (value == "-")
                    value = string.Empty;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return value;
        }

        /// <summary>
        /// Can be called before Initialize, because each helper is disposed only if it was created.
        /// </summary>
        public void Dispose()
        {
            if (_webClient != null)
            {
                _webClient.Dispose();
            }

            if (_graphApiHelper != null)
            {
                _graphApiHelper.Dispose();
            }
        }
    }
}
