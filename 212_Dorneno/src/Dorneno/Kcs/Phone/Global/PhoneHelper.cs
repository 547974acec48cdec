/*
 * Helpers for the phone integration that read settings, look up employees and session tokens over
 * OData, normalise and prefix phone numbers, store per-extension phone status in the database, and
 * keep the list of monitored extensions in a text file. Each settings property asks
 * ApplicationSettings again on every access instead of storing the value. OData replies are
 * requested with a callback parameter, and any leading '?' and '(' and trailing ')' and ';' are
 * trimmed before JSON parsing. Status writes insert or update one row per extension. Reads report
 * rows last changed before today as offline and delete them.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace Dorneno.Kcs.Phone.Global
{
    /// <summary>
    /// Phone helper
    /// </summary>
    public static class PhoneHelper
    {
        #region Private members

        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PhoneHelper));

        /// <summary>
        /// Applicaiton setting
        /// </summary>
        private static ApplicationSettings _AppSetting;

        /// <summary>
        /// Web client
        /// </summary>
        private static IWebClient _webClient;
        /// <summary>
        /// Serialises GetEmployeeById, which sets a session header on the shared _webClient and
        /// then disposes and clears it; only that method takes this lock.
        /// </summary>
        private static readonly object _webClientLock = new object();

        /// <summary>
        /// Monitor extension
        /// </summary>
        private const string MONITOR_EXTENSION_FILE = "MonitoredExtensionList.txt";

        #endregion Private members

        #region Private properties

        /// <summary>
        /// Gets the Application settings
        /// </summary>
        private static ApplicationSettings AppSettings
        {
            get
            {
                // Created on first access and reused by every settings property afterwards.
                if (_AppSetting == null)
                {
                    _AppSetting = new ApplicationSettings();
                }

                return _AppSetting;
            }
        }

        #endregion private properties

        /// <summary>
        /// Gets a value indicating whether ApplyPrefixDigit
        /// </summary>
        public static bool ApplyPrefixDigit
        {
            get
            {
                // True only when the setting equals "true" ignoring case; a missing value, "1" or
                // "yes" all give false.
                return string.Compare(AppSettings.GetApplicationSetting("APPLYPREFIXDIGITFORPHONE"), "true", StringComparison.OrdinalIgnoreCase) == 0;
            }
        }

        /// <summary>
        /// Gets PrefixDigit
        /// </summary>
        private static string PrefixDigit
        {
            get
            {
                return AppSettings.GetApplicationSetting("PHONEPREFIXVALUE");
            }
        }

        /// <summary>
        /// Digits in an information number (e.g. 1749).
        /// </summary>
        public static int InformationNumberDigits
        {
            get
            {
                // A missing, empty or non-numeric setting leaves 0, because TryParse also writes 0
                // on failure; ApplyPrefix treats 0 as no information-number rule. For example "4"
                // gives 4 and "four" gives 0.
                int digits = 0;
                string value = AppSettings.GetApplicationSetting("INFORMATIONNUMBERDIGITS");
                if (!string.IsNullOrEmpty(value))
                {
                    int.TryParse(value, out digits);
                }

                return digits;
            }
        }

        /// <summary>
        ///  Prefix value that is prepended to information numbers
        /// </summary>
        private static string InformationNumberPrefixValue
        {
            get
            {
                return AppSettings.GetApplicationSetting("INFORMATIONNUMBERPREFIXVALUE");
            }
        }

        /// <summary>
        /// Gets or sets Web client
        /// </summary>
        public static IWebClient WebClient
        {
            get
            {
                // Created lazily, and created again after GetEmployeeById sets _webClient to null.
                // A client given through the setter is also disposed and dropped by that method
                // after one lookup.
                if (_webClient == null)
                {
                    _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }

                return _webClient;
            }

            set
            {
                _webClient = value;
            }
        }

        #region employee

        /// <summary>
        /// Gets loginUser based on session id
        /// </summary>
        /// <param name="sessionId">session id</param>
        /// <returns>logon user</returns>
        public static EmployeeDto GetLogOnUserBySessionId(string sessionId)
        {
            // An unknown session returns this blank EmployeeDto, not null; but a known session
            // whose user id matches no employee returns the null from GetEmployeeById.
            EmployeeDto logonUser = new EmployeeDto();
            var sessionToken = GetSessionTokenById(sessionId);
            if (sessionToken != null)
            {
                logonUser = GetEmployeeById(sessionToken.UserId, sessionId);
            }

            return logonUser;
        }

        /// <summary>
        /// Get all employess extensions
        /// </summary>
        /// <returns>extension list</returns>
        public static List<ExtensionDto> GetAllEmployeeExtensions(List<string> monitoringAgentList)
        {
            List<ExtensionDto> extensionDtos = new List<ExtensionDto>();
            // With no agents given, the list comes back empty and no request is made.
            if (monitoringAgentList == null || !monitoringAgentList.Any())
            {
                return extensionDtos;
            }
            using (Dorneno.Kcs.Core.Global.KcsWebClient client = new Dorneno.Kcs.Core.Global.KcsWebClient())
            {
                // Only email and extension are fetched, for all employees; narrowing to the
                // monitored agents happens locally below.
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$select=EMAILADDRESS,EXTENSIONNUMBER" + "&callback=?";
                string response = client.DownloadString(url);
                if (!string.IsNullOrEmpty(response))
                {
                    JArray allemployees = JsonConvert.DeserializeObject<JArray>(response.TrimStart(new[] { '?', '(' }).TrimEnd(new[] { ')', ';' }));
                    if (allemployees == null)
                    {
                        return extensionDtos;
                    }

                    // Keeps entries with a non-empty email and extension whose extension is in
                    // monitoringAgentList; Contains is an exact, case-sensitive match, while the
                    // duplicate check below ignores case.
                    foreach (var item in allemployees.Where(o => o["EMAILADDRESS"] != null && !string.IsNullOrEmpty(o["EMAILADDRESS"].ToString())
                                                                             && o["EXTENSIONNUMBER"] != null && !string.IsNullOrEmpty(o["EXTENSIONNUMBER"].ToString())
                                                                             && monitoringAgentList.Contains(o["EXTENSIONNUMBER"].ToString())).ToArray())
                    {
                        try
                        {
                            // The first employee seen with an extension wins. For example two
                            // employees on extension 2001 give one ExtensionDto carrying the first
                            // one's email.
                            if (!extensionDtos.Exists(ext =>
                            string.Compare(ext.Id, item["EXTENSIONNUMBER"].ToString(), StringComparison.OrdinalIgnoreCase) == 0))
                            {
                                extensionDtos.Add(new ExtensionDto
                                {
                                    LoginName = item["EMAILADDRESS"].ToString(),
                                    Id = item["EXTENSIONNUMBER"].ToString(),
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one entry is logged and the loop goes on with the next.
                            _logger.Error(ex);
                        }
                    }
                }
            }

            return extensionDtos;
        }

        /// <summary>
        /// Gets employee by id
        /// </summary>
        /// <param name="employeeId">employee id</param>
        /// <returns>employee dto</returns>
        public static EmployeeDto GetEmployeeById(string employeeId, string sessionTokenId)
        {
            EmployeeDto employeeDto = null;
            // One request at a time uses the shared client and its session header.
            lock (_webClientLock)
            try
            {
                IList<EmployeeDto> employees = null;
                // The shared WebClient carries the session header and is disposed and cleared in
                // finally, so the next use of the WebClient property creates a new one.
                WebClient.AddWebHeaderCollectionPart(sessionTokenId);
                // The id is escaped and then placed inside the quoted filter literal, so a quote
                // in the id cannot end the literal early.
                string url = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, EscapeODataLiteral(employeeId));
                string response = WebClient.DownloadString(url);
                if (!string.IsNullOrEmpty(response))
                {
                    // Only the first match is kept; an empty reply or an empty array leaves
                    // employeeDto null.
                    employees = JsonConvert.DeserializeObject<EmployeeDto[]>(response.TrimStart(new[] { '?', '(' }).TrimEnd(new[] { ')', ';' }));
                }

                if (employees != null && employees.Any())
                {
                    employeeDto = employees[0];
                }
            }
            finally
            {
                if (WebClient != null)
                {
                    WebClient.Dispose();
                    _webClient = null;
                }
            }

            return employeeDto;
        }
        #endregion employee

        /// <summary>
        /// Gets sessionToken based on sessionToken id
        /// </summary>
        /// <param name="sessionTokenId">session id</param>
        /// <returns>sessionToken</returns>
        private static SessionToken GetSessionTokenById(string sessionTokenId)
        {
            SessionToken sessionToken = null;
            using (Dorneno.Kcs.Core.Global.KcsWebClient client = new Dorneno.Kcs.Core.Global.KcsWebClient())
            {
                // Uses its own client per call, not the shared WebClient, and sets no session
                // header.
                string url = string.Format("{0}SessionTokens?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, EscapeODataLiteral(sessionTokenId));
                string response = client.DownloadString(url);
                if (!string.IsNullOrEmpty(response))
                {
                    // A reply of "?([])" trims to "[]" and gives an empty array, so null is
                    // returned, as it is for an empty reply.
                    SessionToken[] sessionTokens = JsonConvert.DeserializeObject<SessionToken[]>(response.TrimStart(new[] { '?', '(' }).TrimEnd(new[] { ')', ';' }));
                    if (sessionTokens != null && sessionTokens.Any())
                    {
                        sessionToken = sessionTokens[0];
                    }
                }
            }

            return sessionToken;
        }

        /// <summary>
        /// Escapes a value for use as a string literal in an OData filter
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>escaped value</returns>
        private static string EscapeODataLiteral(string value)
        {
            // Single quotes are doubled as the OData literal syntax requires, then the result is
            // percent-encoded for the URL. Null becomes an empty literal. For example a'b becomes
            // a''b before encoding.
            return Uri.EscapeDataString((value ?? string.Empty).Replace("'", "''"));
        }

        /// <summary>
        /// Compare two extensions using their respective digits
        /// </summary>
        /// <param name="ext1">extension 1</param>
        /// <param name="ext2">extension 2</param>
        /// <returns>true to indicate comparision is success</returns>
        public static bool CompareExtensions(string ext1, string ext2)
        {
            // Both sides lose the configured prefix before an ordinal, case-insensitive compare;
            // with prefix "0" enabled, "01234" and "1234" are equal.
            ext1 = RectifyExtension(ext1);
            ext2 = RectifyExtension(ext2);
            return string.Compare(ext1, ext2, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Rectify the extension for comparison
        /// </summary>
        /// <param name="extension">extenstion</param>
        /// <returns>extension</returns>
        public static string RectifyExtension(string extension)
        {
            string rectifiedExtension = extension;
            // Only one leading prefix is removed. With the setting off, or an empty or null
            // extension, the input is returned unchanged.
            if (ApplyPrefixDigit && !string.IsNullOrEmpty(extension) && extension.StartsWith(PrefixDigit, StringComparison.OrdinalIgnoreCase))
            {
                rectifiedExtension = extension.Substring(PrefixDigit.Length);
            }

            return rectifiedExtension;
        }

        /// <summary>
        /// Prepends digits to the target number
        /// </summary>
        /// <param name="targetNumber">target number</param>
        /// <returns>new number</returns>
        public static string ApplyPrefix(string targetNumber)
        {
            string newNumber = targetNumber;
            try
            {
                if (!string.IsNullOrEmpty(targetNumber))
                {
                    // Numbers of 10 or more characters get the prefix, and a '+' is turned into
                    // "00". With prefix "0", "+31201234567" gives "0" + "0031201234567" =
                    // "00031201234567". Replace changes every '+' in the number, not only the
                    // first.
                    if (ApplyPrefixDigit && targetNumber.Length >= 10)
                    {
                        if (targetNumber.StartsWith("+"))
                        {
                            newNumber = PrefixDigit + targetNumber.Replace("+", "00");
                        }
                        else
                        {
                            newNumber = PrefixDigit + targetNumber;
                        }
                    }
                    else if (InformationNumberDigits > 0 && targetNumber.Length == InformationNumberDigits)
                    {
                        newNumber = InformationNumberPrefixValue + targetNumber;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the number is returned unchanged.
                _logger.Error(ex);
            }

            return newNumber;
        }

        /// <summary>
        /// Saves the phone status of an extension
        /// </summary>
        /// <param name="extensionDto">extension</param>
        /// <param name="freeBusyStatus">free/busy status</param>
        public static void SendPhoneStatus(ExtensionDto extensionDto, FreeBusyStatus freeBusyStatus)
        {
            try
            {
                if (extensionDto != null && !string.IsNullOrEmpty(extensionDto.Id))
                {
                    PhoneStatusDto phoneStatusDto = new PhoneStatusDto();
                    phoneStatusDto.Extension = extensionDto.Id;
                    phoneStatusDto.PhoneId = extensionDto.PhoneId;
                    // Free maps to ONLINE, Away to AWAY, and every other status to OFFLINE.
                    if (freeBusyStatus == FreeBusyStatus.Free)
                    {
                        phoneStatusDto.Status = PhoneStatusEnum.ONLINE;
                    }
                    else if (freeBusyStatus == FreeBusyStatus.Away)
                    {
                        phoneStatusDto.Status = PhoneStatusEnum.AWAY;
                    }
                    else
                    {
                        phoneStatusDto.Status = PhoneStatusEnum.OFFLINE;
                    }

                    using (var pm = new PersistenceManager())
                    using (var session = pm.CachePersistenceManager())
                    {
                        PhoneStatus ps = null;
                        // Looks up an existing row for the extension. If one exists, only its
                        // Status changes and its PhoneId is kept; otherwise a new row is built
                        // from the DTO.
                        var query = session.Session.CreateQuery("select ps from Dorneno.Kcs.Phone.Entities.PhoneStatus ps where ps.Extension=:Extension");
                        query.SetTimeout(-1);
                        query.SetParameter("Extension", phoneStatusDto.Extension);
                        IList<PhoneStatus> phoneStatusList = query.List<PhoneStatus>();
                        if (phoneStatusList != null && phoneStatusList.Count > 0)
                        {
                            ps = phoneStatusList[0];
                            ps.Status = phoneStatusDto.Status;
                        }
                        else
                        {
                            ps = PhoneStatus.FromDto(phoneStatusDto);
                        }

                        // Set on both paths; GetPhoneStatus treats rows changed before today as
                        // stale.
                        ps.LastChangedDate = DateTime.Now;
                        session.Save(ps);
                    }
                }
                else
                {
                    _logger.Debug("extension dto is null or extension dto id is null");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers get no sign that the status was not
                // saved.
                _logger.Error("Error saving phonestatus. Details: ");
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Gets the phone status
        /// </summary>
        /// <param name="phoneStatusDtoList">phone status Dto list</param>
        /// <returns>phone status list</returns>
        public static List<PhoneStatusDto> GetPhoneStatus(List<PhoneStatusDto> phoneStatusDtoList)
        {
            // The given DTOs are updated in place and the same list is returned; null or empty
            // input comes back untouched.
            if (phoneStatusDtoList != null && phoneStatusDtoList.Any())
            {
                using (var pm = new PersistenceManager())
                using (var session = pm.CachePersistenceManager())
                {
                    var extensionList = phoneStatusDtoList.Select(p => p.Extension).ToList();
                    if (extensionList != null && extensionList.Any())
                    {
                        var query = session.Session.CreateQuery("select ps from Dorneno.Kcs.Phone.Entities.PhoneStatus ps where ps.Extension IN (:ExtensionList)");
                        query.SetTimeout(-1);
                        query.SetParameterList("ExtensionList", extensionList);
                        var phoneStatusList = query.List<PhoneStatus>();
                        if (phoneStatusList != null && phoneStatusList.Any())
                        {
                            foreach (var psd in phoneStatusDtoList)
                            {
                                // A blank extension, or one with no stored row, is reported
                                // OFFLINE by the else branch.
                                if (!string.IsNullOrWhiteSpace(psd.Extension) && phoneStatusList.Any(x => x.Extension == psd.Extension))
                                {
                                    // If several rows share an extension, the first one the query
                                    // returned is used.
                                    var ps = phoneStatusList.First(x => x.Extension == psd.Extension);
                                    // A row last changed before midnight today is passed to
                                    // session.Delete and reported OFFLINE; for example a row last
                                    // changed yesterday at 23:59 goes on today's first read.
                                    if (ps.LastChangedDate < DateTime.Today)
                                    {
                                        session.Delete(ps);
                                        psd.Status = PhoneStatusEnum.OFFLINE;
                                    }
                                    else
                                    {
                                        psd.Status = ps.Status;
                                    }
                                }
                                else
                                {
                                    psd.Status = PhoneStatusEnum.OFFLINE;
                                }
                            }
                        }
                        else
                        {
                            // When no rows match at all, every requested extension is reported
                            // OFFLINE.
                            foreach (var psd in phoneStatusDtoList)
                            {
                                psd.Status = PhoneStatusEnum.OFFLINE;
                            }
                        }
                    }
                }
            }

            return phoneStatusDtoList;
        }
        #region Methods to monitor unregistered monitor extension

        /// <summary>
        /// Write monitor extension list in a file
        /// </summary>
        /// <param name="fileData">File data</param>
        public static void WriteMonitorExtension(string fileData)
        {
            try
            {
                // In a container the file sits in a fixed resources folder, otherwise in the
                // application base directory. GetMonitorExtensionFromFile makes the same choice,
                // so the two must stay in step.
                string baseDirectory = EnvironmentVariablesManager.IsContainerEnvironment == true
                ? "C:\\JOINKLANTCONTACT\\RESOURCES\\"
                : AppDomain.CurrentDomain.BaseDirectory;
                _logger.DebugFormat("baseDirectory: {0}", baseDirectory);
                // Overwrites the whole file on each call; a failure is only logged, so callers do
                // not learn the list was not stored.
                File.WriteAllText(Path.Combine(baseDirectory, MONITOR_EXTENSION_FILE), fileData);
                _logger.DebugFormat("Writing data: {0} in file: {1}", fileData, baseDirectory);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Gets and read monitor extension list in a file
        /// </summary>
        /// <returns>monitor extension list</returns>
        public static string GetMonitorExtensionFromFile()
        {
            // A missing file or a failed read gives an empty string, the same result as an empty
            // file.
            string fileData = string.Empty;
            try
            {
                string baseDirectory = EnvironmentVariablesManager.IsContainerEnvironment == true
                                ? "C:\\JOINKLANTCONTACT\\RESOURCES\\"
                                : AppDomain.CurrentDomain.BaseDirectory;
                _logger.DebugFormat("baseDirectory: {0}", baseDirectory);
                string fileName = Path.Combine(baseDirectory, MONITOR_EXTENSION_FILE);
                _logger.DebugFormat("fileName: {0}", fileName);
                if (File.Exists(fileName))
                {
                    fileData = File.ReadAllText(fileName);
                    _logger.DebugFormat("fileData: {0}", fileData);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return fileData;
        }
        #endregion Methods to monitor unregistered monitor extension
    }
}
