/*
 * Builds an in-memory employee cache from an XML list downloaded from the configured fetch URL,
 * then answers lookups by email address from that cache. Initialize downloads the list and hands
 * each users/data node to GetEmployeeDetail. GetEmployeeDetail fills one employee through the Get
 * readers, and every reader gets its text through GetStringValue. Entries are keyed by the
 * upper-cased email, so lookups ignore case and the first entry seen for an address is the one
 * kept. FetchEmployeeDetail only reads the cache, so it returns null for every address until
 * Initialize has filled it.
 */
using log4net;
using Rebus.Bus;
using System;
using System.Net;
using System.Xml;
using System.Collections.Generic;
using User =  Dorneno.Kcs.Employees.Dtos.EmployeeDto;
using Skill = Dorneno.Kcs.Employees.Dtos.SkillDto;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Newtonsoft.Json;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using KcsWebClient = Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient;

namespace Dorneno.Kcs.Employees.BraneRa
{
    class BraneRaHelper
    {
        /// <summary>
        /// Static logger that each constructor call assigns again, so all instances share one
        /// logger.
        /// </summary>
        static ILog _logger;
        /// <summary>
        /// Maps upper-cased email to employee. It is never cleared, so a repeated Initialize call
        /// adds only addresses not yet present and keeps all earlier entries.
        /// </summary>
        IDictionary<string, User> cachedEmployeeList = new Dictionary<string, User>();

        internal BraneRaHelper()
        {
            _logger = LogManager.GetLogger(typeof(BraneRaHelper));
        }

        /// <summary>
        /// Fetches available employee from source system and caches for future requests.
        /// </summary>
        internal bool Initialize()
        {
            bool hasEmployees = false;
            try
            {
                using (KcsWebClient webClient = new KcsWebClient())
                {
                    // The TLS flags and certificate callback are set process-wide through
                    // ServicePointManager, so they also apply to the image downloads made while
                    // the entries are read below.
                    if (HandlerSettings.FetchListUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        IgnoreCertification();
                    }
                    // Credentials are sent only when both the user name and the password are set.
                    if (!string.IsNullOrEmpty(HandlerSettings.UserName) && !string.IsNullOrEmpty(HandlerSettings.Password))
                    {
                        webClient.NetworkAuthentication(HandlerSettings.UserName, HandlerSettings.Password);
                    }
                    _logger.Debug(string.Format("Searching employees through URL: {0}", HandlerSettings.FetchListUrl));

                    string responseDataString = webClient.DownloadString(HandlerSettings.FetchListUrl);

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(responseDataString);
                    // The path is relative to the document, so the root element must be users; any
                    // other root yields no entries and the warning below.
                    XmlNodeList entries = doc.SelectNodes("users/data");
                    if (entries != null && entries.Count > 0)
                    {
                        foreach (XmlNode entry in entries)
                        {
                            User user = GetEmployeeDetail(entry);
                            // GetEmployeeDetail returns an object even for a node without an
                            // email, so this check is what drops such nodes; for a duplicate
                            // address the first one read stays.
                            if (user != null && !String.IsNullOrEmpty(user.EmailAddress) && !cachedEmployeeList.ContainsKey(user.EmailAddress.ToUpperInvariant()))
                                cachedEmployeeList.Add(user.EmailAddress.ToUpperInvariant(), user);
                        }
                    }
                    else
                    {
                        _logger.Warn("No entries found in response");
                    }
                }
                // The count includes entries cached by earlier calls. Any exception, such as a
                // download or XML parse failure, is logged and leaves the result false even when
                // the cache already holds entries.
                hasEmployees = cachedEmployeeList.Count > 0;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return hasEmployees;
        }

        /// <summary>
        /// Searchs employee by email address. Wild-card search for email address is not applicable in this case.
        /// </summary>
        /// <param name="emailAddress">Email address of employee</param>
        /// <returns>Return the employee, if employee matched with given email-address, else return null.</returns>
        internal User FetchEmployeeDetail(string emailAddress)
        {
            User employee = null;
            if (!String.IsNullOrEmpty(emailAddress) && cachedEmployeeList.ContainsKey(emailAddress.ToUpperInvariant()))
                employee = cachedEmployeeList[emailAddress.ToUpperInvariant()] as User;
            return employee;
        }


        /// <summary>
        /// Fills the other fields only when an email was found. If reading fails, the error is
        /// logged and the partly filled object is still returned, so the result is never null.
        /// </summary>
        User GetEmployeeDetail(XmlNode entry)
        {
            User user = new User();
            try
            {
                if (entry != null)
                {
                    user.EmailAddress = GetStringValue(entry, "email");
                    if (!string.IsNullOrEmpty(user.EmailAddress))
                    {
                        user.PictureData = GetPictureData(entry);
                        user.Skills = GetSkills(entry);
                        user.WorkingHours = GetWorkingHours(entry);
                        user.Note = GetNote(entry);
                        user.Function = GetFunction(entry);
                        user.Proxy = GetProxy(entry);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

            }
            return user;
        }

        /// <summary>
        /// Reads bijzonderheden and converts it from HTML to plain text. The result is empty when
        /// the element is missing, holds only a dash, or conversion fails.
        /// </summary>
        string GetNote(XmlNode entry)
        {
            string note = string.Empty;
            try
            {
                note = GetStringValue(entry, "bijzonderheden");
                if (!string.IsNullOrEmpty(note))
                {
                    note = Dorneno.Kcs.Core.Global.HtmlParser.ToPlaintext(note);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

            }
            return note;
        }

        /// <summary>
        /// Same pattern as GetNote, for functie: plain text, or empty when missing, a dash, or on
        /// error.
        /// </summary>
        string GetFunction(XmlNode entry)
        {
            string jobFunction = string.Empty;
            try
            {
                jobFunction = GetStringValue(entry, "functie");
                if (!string.IsNullOrEmpty(jobFunction))
                {
                    jobFunction = Dorneno.Kcs.Core.Global.HtmlParser.ToPlaintext(jobFunction);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return jobFunction;
        }

        /// <summary>
        /// Same pattern as GetNote, for vervanging: plain text, or empty when missing, a dash, or
        /// on error.
        /// </summary>
        string GetProxy(XmlNode entry)
        {
            string proxy = string.Empty;
            try
            {
                proxy = GetStringValue(entry, "vervanging");
                if (!string.IsNullOrEmpty(proxy))
                {
                    proxy = Dorneno.Kcs.Core.Global.HtmlParser.ToPlaintext(proxy);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

            }
            return proxy;
        }

        /// <summary>
        /// Wraps the whole expertise value as a single skill whose name and description are the
        /// same plain text. It returns null, not an empty list, when there is no expertise or
        /// conversion fails.
        /// </summary>
        List<Skill> GetSkills(XmlNode entry)
        {
            List<Skill> skills = null;
            try
            {
                if (entry != null)
                {
                    string expertise = GetStringValue(entry, "expertise");
                    if (!string.IsNullOrEmpty(expertise))
                    {
                        skills = new List<Skill>();
                        Skill skillDto = new Skill();
                        skillDto.Description = Dorneno.Kcs.Core.Global.HtmlParser.ToPlaintext(expertise);
                        skillDto.Name = skillDto.Description;
                        skills.Add(skillDto);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return skills;
        }

        /// <summary>
        /// Get Employee's working days and time in one string, separated by new lines.
        /// </summary>
        string GetWorkingHours(XmlNode entry)
        {
            string workingDaysAndHours = string.Empty;
            try
            {
                if (entry != null)
                {
                    string days = string.Empty;
                    // For each werkdagen/dag node, a child element named dag inside it holds the
                    // short day name.
                    XmlNodeList list = entry.SelectNodes("werkdagen/dag");
                    if (list != null && list.Count > 0)
                    {
                        foreach (XmlNode day in list)
                        {
                            string strDay = GetStringValue(day, "dag");
                            strDay = ToFullDayString(strDay);
                            // Every day, the last one included, is followed by a newline, so the
                            // hours start on their own line.
                            days = days + strDay + Environment.NewLine;
                        }
                    }
                    string workingHours = GetStringValue(entry, "werktijden");
                    // Example: days ma. and vr. with werktijden 8-17 give Maandag, newline,
                    // Vrijdag, newline, 8-17. With no days only the werktijden text is returned,
                    // and with days but no hours the text ends in a newline.
                    workingDaysAndHours = (string.IsNullOrEmpty(days)) ? workingHours : days + workingHours;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return workingDaysAndHours;
        }

        string GetPictureData(XmlNode entry)
        {
            string fileName = string.Empty;
            try
            {
                if (entry != null)
                {
                    string imageUrl = GetStringValue(entry, "image");
                    Uri uri;
                    // Only absolute URIs are downloaded. A missing image element gives an empty
                    // string, which fails this test and is skipped.
                    if (Uri.TryCreate(imageUrl, UriKind.Absolute, out uri))
                    {
                        _logger.Debug(string.Format("Download Url - {0}", imageUrl));
                        using (KcsWebClient webClient = new KcsWebClient())
                        {
                            var imageData = webClient.DownloadData(imageUrl);
                            if (imageData != null)
                            {
                                // The returned value is the new file name in the picture cache
                                // path, not the image bytes. A fresh GUID gives each download its
                                // own name.
                                fileName = string.Concat(Guid.NewGuid().ToString(), "_INTRA.jpg");
                                DownloadTicket.SaveFile(imageData, fileName, ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed download or save returns an empty name, even when a name was already
                // generated.
                fileName = "";
                _logger.Error(ex);
            }
            return fileName;
        }

        /// <summary>
        /// Convert Dutch short day name to full day name.
        /// </summary>
        string ToFullDayString(string shortDay)
        {
            string full = shortDay;
            // Matching ignores case but needs the trailing dot. Any other value, such as za., is
            // returned unchanged.
            switch (shortDay.ToUpperInvariant())
            {
                case "MA.":
                    full = "Maandag";
                    break;
                case "DI.":
                    full = "Dinsdag";
                    break;
                case "WO.":
                    full = "Woensdag";
                    break;
                case "DO.":
                    full = "Donderdag";
                    break;
                case "VR.":
                    full = "Vrijdag";
                    break;
            }
            return full;
        }

        string GetStringValue(XmlNode xn, String xpath)
        {
            string value = string.Empty;
            XmlNode node = xn.SelectSingleNode(xpath);
            if(node != null)
                value = (node.NodeType == XmlNodeType.Attribute) ? node.Value : node.InnerText;
            // A lone dash counts as no value, so every reader treats it the same as a missing
            // node.
            if (value == "-")
                value = string.Empty;
            return value;
        }


        public void IgnoreCertification()
        {
            _logger.Debug("IgnoreCertification");
            // The |= adds TLS 1.0, 1.1 and 1.2 to the protocols already enabled and removes none
            // of them.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // Despite the name, this callback accepts a certificate only when there are no SSL
            // policy errors. It is removed before it is added, so repeated calls keep one copy.
            ServicePointManager.ServerCertificateValidationCallback -= ValidateServerCertificate;
            ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
        }

        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // True only when the certificate is available, matches the host name and has no chain
            // errors.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
