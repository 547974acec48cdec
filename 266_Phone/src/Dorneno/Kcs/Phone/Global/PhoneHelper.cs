/*
 * Static helpers for the phone module that combine database-backed application settings, an OData
 * employee service, a cache store and a local file. Settings come through one ApplicationSettings
 * object created on first use, and they decide how extensions are compared and how numbers get
 * prefixes. Employee, extension and session token lookups call the OData service and strip a
 * callback wrapper from each reply before parsing the JSON. Within this class only GetEmployeeById
 * uses the shared WebClient, under _webClientLock, and it disposes the client afterwards.
 * SendPhoneStatus writes a timestamped status per extension that GetPhoneStatus later reads,
 * expiring rows not changed today, and the monitored extension list is written to and read from
 * one text file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using log4net;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Phone.Dtos;

using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Interfaces;
using Newtonsoft.Json;

using System.IO;
using Newtonsoft.Json.Linq;

using NHibernate;
using NHibernate.SqlCommand;

using Dorneno.Kcs.Phone.Messages;
using NHibernate.Cfg;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Phone.Global
{
    /// <summary>
    /// Helper
    /// </summary>
    public static class PhoneHelper
    {
      private static readonly ILog _logger = LogManager.GetLogger(typeof(PhoneHelper));
        /// <summary>
        /// app settings from database
        /// </summary>
        
        private static ApplicationSettings _AppSetting;
        
        /// <summary>
        /// app settings from database
        /// </summary>
        
        private static ApplicationSettings AppSettings
        {
            get
            {
                // Created on first use and then reused by every setting property below. Each
                // property calls GetApplicationSetting on every access rather than storing the
                // value.
                if (_AppSetting == null)
                {
                    _AppSetting = new ApplicationSettings();
                }
                
                return _AppSetting;
            }
            
        }

        
        public static bool ApplyPrefixDigit {
            get {
                // True only when APPLYPREFIXDIGITFORPHONE equals "true" ignoring case. A missing
                // setting or any other value gives false, which turns off both the prefix
                // stripping in RectifyExtension and the long-number branch of ApplyPrefix.
                return string.Compare(AppSettings.GetApplicationSetting("APPLYPREFIXDIGITFORPHONE"), "true", StringComparison.OrdinalIgnoreCase) == 0;
            }
            
        }

        /// <summary>
        /// prefix digit
        /// </summary>
        private static string PrefixDigit {
            get {
                // Value of PHONEPREFIXVALUE, added by ApplyPrefix and removed by RectifyExtension.
                return AppSettings.GetApplicationSetting("PHONEPREFIXVALUE");
            }
        }

        public static int InformationNumberDigits
        {
            get
            {
                // Defaults to 0 when INFORMATIONNUMBERDIGITS is missing, empty or not an integer,
                // since TryParse also leaves 0 on failure. A value of 0 disables the
                // information-number branch of ApplyPrefix.
                int informationNumberDigits = 0;
                string informationNumWithDigits = AppSettings.GetApplicationSetting("INFORMATIONNUMBERDIGITS");
                if (!string.IsNullOrEmpty(informationNumWithDigits))
                {
                    int.TryParse(informationNumWithDigits, out informationNumberDigits);
                }
                return informationNumberDigits;
            }

        }

        private static string InformationNumberPrefixValue
        {
            get
            {
                // Prefix put in front of numbers whose length equals InformationNumberDigits.
                return AppSettings.GetApplicationSetting("INFORMATIONNUMBERPREFIXVALUE");
            }
        }

        private static IWebClient _webClient = null;
        /// <summary>
        /// Guards GetEmployeeById, which sets a session header on the shared client and then
        /// disposes it.
        /// </summary>
        private static readonly object _webClientLock = new object();
        public static IWebClient WebClient
        {
            get
            {
                // Created lazily whenever no instance is set, including after GetEmployeeById has
                // cleared it. The setter swaps in any IWebClient, and the next GetEmployeeById
                // call then uses and disposes that instance.
                if (_webClient == null)
                {
                    _webClient= new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }
                return _webClient;
            }
            set
            {
                _webClient = value;
            }
        }

        public static EmployeeDto GetLogOnUserBySessionId(string sessionId)
        {
            // Starts as an empty EmployeeDto, so an unknown session id yields an empty object. A
            // known token whose user is not found yields null from GetEmployeeById.
            EmployeeDto loggedOnUser = new EmployeeDto();
            // The token's UserId picks the employee, and the session id itself is sent as the
            // request's session header.
            SessionToken sessionToken = GetSessionTokenById(sessionId);
            if (sessionToken != null)
                loggedOnUser = GetEmployeeById(sessionToken.UserId, sessionId);
            return loggedOnUser;
        }

        /// <summary>
        /// Gets all employee extensions
        /// </summary>
        /// <param name="monitoringAgentList"></param>
        /// <returns></returns>
        public static List<ExtensionDto> GetAllEmployeeExtensions(List<string> monitoringAgentList)
        {
            List<ExtensionDto> allEmployeeExtensions = new List<ExtensionDto>();
            // Null or empty input returns an empty list without any HTTP request.
            if (monitoringAgentList == null || !monitoringAgentList.Any())
            {
                return allEmployeeExtensions;
            }

            // Uses its own client, not the shared WebClient, so no lock or session header is
            // involved.
            using (Dorneno.Kcs.Core.Global.KcsWebClient webClient = new Dorneno.Kcs.Core.Global.KcsWebClient())
            {
                // Requests only email address and extension number for all employees; filtering by
                // monitoringAgentList happens locally afterwards.
                string targetUrl = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?" + "$select=EMAILADDRESS,EXTENSIONNUMBER" + "&callback=?";
                string employeeExtens = webClient.DownloadString(targetUrl);
                if (!string.IsNullOrEmpty(employeeExtens))
                {
                    // The trims strip the callback wrapper around the JSON before it is parsed as
                    // an array, e.g. "?([...]);" becomes "[...]".
                    var values = JsonConvert.DeserializeObject<JArray>(employeeExtens.TrimStart('?', '(').TrimEnd(')', ';'));
                    if (values == null)
                    {
                        return allEmployeeExtensions;
                    }
                    // Keeps entries whose email and extension are both present and non-empty and
                    // whose extension is in monitoringAgentList. That Contains check is an exact,
                    // case-sensitive match.
                    JToken[] jTokens = values.Where(o => o["EMAILADDRESS"] != null && !string.IsNullOrEmpty(o["EMAILADDRESS"].ToString()) && o["EXTENSIONNUMBER"] != null && !string.IsNullOrEmpty(o["EXTENSIONNUMBER"].ToString())
                        && monitoringAgentList.Contains(o["EXTENSIONNUMBER"].ToString())).ToArray();
                    foreach (var item in jTokens)
                    {
                        try
                        {
                            // An extension already added, compared ignoring case, is skipped. With
                            // two employees on extension "201", only the first one's email is
                            // kept.
                            if (!allEmployeeExtensions.Exists(ext => string.Compare(ext.Id, item["EXTENSIONNUMBER"].ToString(), StringComparison.OrdinalIgnoreCase) == 0))
                            {
                                allEmployeeExtensions.Add(new ExtensionDto()
                                {
                                    LoginName = item["EMAILADDRESS"].ToString(),
                                    Id = item["EXTENSIONNUMBER"].ToString()
                                });
                            }
                        }
                        catch (Exception exc)
                        {
                            // A failing entry is logged and the rest of the list is still
                            // processed.
                            _logger.Error(exc);
                        }
                    }
                }
            }
            return allEmployeeExtensions;
        }

        public static EmployeeDto GetEmployeeById(string employeeId, string sessionTokenId)
        {
            EmployeeDto loggedInUser = null;

            // One request at a time uses the shared client and its session header.
            lock (_webClientLock)
            try
            {
                IList<EmployeeDto> employees = null;

                WebClient.AddWebHeaderCollectionPart(sessionTokenId);
                // Builds the filter ID eq '<id>' with the space and quotes already
                // percent-encoded. The id is escaped so that a quote inside it cannot end the
                // literal.
                string targetUrl = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?",
                ApplicationSettings.EnvironmentVariable.ODataBaseURL, EscapeODataLiteral(employeeId));

                string employee = WebClient.DownloadString(targetUrl);
                if (!string.IsNullOrEmpty(employee))
                {
                    // Applies the same callback-wrapper trimming as GetAllEmployeeExtensions
                    // before parsing an array of employees.
                    employees = JsonConvert.DeserializeObject<EmployeeDto[]>(employee.TrimStart('?', '(')
                    .TrimEnd(')', ';'));
                }

                if (employees != null && employees.Any())
                {
                    // Only the first match is returned; no match leaves null.
                    loggedInUser = employees[0];
                }
            }
            finally
            {
                if (WebClient != null)
                {
                    // The shared client is disposed after every call and cleared, so the next call
                    // creates a new one.
                    WebClient.Dispose();
                    _webClient = null;
                }
            }
            
            return loggedInUser;
        }

        
        /// <summary>
        /// Gets sessiontokendetails by id
        /// </summary>
        /// <param name="sessionTokenId"></param>
        /// <returns></returns>
        private static SessionToken GetSessionTokenById(string sessionTokenId)
        {
            SessionToken sessionTokenSelected = null;
            using (Dorneno.Kcs.Core.Global.KcsWebClient webClient = new Dorneno.Kcs.Core.Global.KcsWebClient())
            {
                // Same filter form as GetEmployeeById but against SessionTokens, and no session
                // header is set here.
                string targetUrl = string.Format("{0}SessionTokens?$filter=ID%20eq%20%27{1}%27&callback=?",
                ApplicationSettings.EnvironmentVariable.ODataBaseURL, EscapeODataLiteral(sessionTokenId));

                string sessionTokenDetails = webClient.DownloadString(targetUrl);
                if (!string.IsNullOrEmpty(sessionTokenDetails))
                {
                    SessionToken[] sessionToken = JsonConvert.DeserializeObject<SessionToken[]>(sessionTokenDetails.TrimStart('?', '(')
                    .TrimEnd(')', ';'));
                    if (sessionToken != null && sessionToken.Any())
                    {
                        // First matching token, or null when the reply is empty or holds none.
                        sessionTokenSelected = sessionToken[0];
                    }
                }
            }
            return sessionTokenSelected;
        }

        /// <summary>
        /// Escapes a value for use inside a quoted OData filter literal in a URL.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The escaped value.</returns>
        private static string EscapeODataLiteral(string value)
        {
            // Single quotes are doubled, which is how OData writes a quote inside a string
            // literal, and the result is percent-encoded for the URL. For example, O'Neil becomes
            // O''Neil before encoding. Null stays null.
            return value == null ? null : Uri.EscapeDataString(value.Replace("'", "''"));
        }

        /// <summary>
        /// Compares the extensions by applying the prefix digit.
        /// </summary>
        /// <param name="ext1">The first extension.</param>
        /// <param name="ext2">The second extension.</param>
        /// <returns>
        /// True, if the two extensions match; false otherwise.
        /// </returns>
        public static bool CompareExtensions(string ext1, string ext2)
        {
            // Both sides lose the prefix first. With the prefix digit enabled and set to "9",
            // "9201" and "201" match; two nulls also compare equal.
            ext1 = RectifyExtension(ext1);
            ext2 = RectifyExtension(ext2);
            return string.Compare(ext1, ext2, StringComparison.OrdinalIgnoreCase) == 0;
            
        }

        public static string RectifyExtension(string extension)
        {
            string returnValue = extension;
            
            // Only one leading prefix is removed, and only when prefixing is enabled. Otherwise
            // the input is returned unchanged, including null or empty.
            if (ApplyPrefixDigit && !string.IsNullOrEmpty(extension) && extension.StartsWith(PrefixDigit, StringComparison.OrdinalIgnoreCase)) {
                returnValue = extension.Substring(PrefixDigit.Length);
            }
            
            return returnValue;
        }
        
        /// <summary>
        /// Applies the prefix.
        /// </summary>
        /// <param name="targetNumber">The target number.</param>
        /// <returns>The prefixed number.</returns>
        public static string ApplyPrefix(this string targetNumber)
        {
            string prefixedNumber = targetNumber;
            try
            {
                if (!string.IsNullOrEmpty(targetNumber))
                {
                    // When prefixing is enabled, numbers of at least 10 characters get the prefix
                    // digit. A leading '+' is written as "00", but Replace changes every '+'. With
                    // prefix "0", "+1234567890" becomes "0001234567890".
                    if (ApplyPrefixDigit && targetNumber.Length >= 10)
                    {
                        if (targetNumber.StartsWith("+"))
                        {
                            prefixedNumber = PrefixDigit + targetNumber.Replace("+", "00");
                        }
                        else
                        {
                            prefixedNumber = PrefixDigit + targetNumber;
                        }
                    }
                    else if (InformationNumberDigits > 0 && targetNumber.Length == InformationNumberDigits)
                    {
                        // Reached only when the first branch does not apply, that is, prefixing is
                        // disabled or the number is under 10 characters. The number must have
                        // exactly InformationNumberDigits characters; with 4 configured, "1234"
                        // gets InformationNumberPrefixValue in front.
                        prefixedNumber = InformationNumberPrefixValue + targetNumber;
                    }
                }
            }
            catch (Exception ex)
            {
                // On any error the number is returned as given.
                _logger.Error(ex);
            }
            
            return prefixedNumber;
        }
       
       
        public static void SendPhoneStatus(ExtensionDto extensionDto, FreeBusyStatus freeBusyStatus)
        {
            try {
                if (extensionDto != null && !string.IsNullOrEmpty(extensionDto.Id))
                {
                    PhoneStatusDto phoneStatusDto = new PhoneStatusDto();
                    phoneStatusDto.Extension = extensionDto.Id;
                    phoneStatusDto.PhoneId = extensionDto.PhoneId;

                    // Free maps to online and Busy to online-busy; every other FreeBusyStatus
                    // value is stored as offline.
                    if (freeBusyStatus == FreeBusyStatus.Free)
                    {
                        phoneStatusDto.Status = PhoneStatusEnum.PhoneIsOnline;
                    }
                    else if (freeBusyStatus == FreeBusyStatus.Busy)
                    {
                        phoneStatusDto.Status = PhoneStatusEnum.PhoneIsOnlineBusy;
                    }
                    else
                    {
                        phoneStatusDto.Status = PhoneStatusEnum.PhoneIsOffline;
                    }

                    using (PersistenceManager persistenceManager = new PersistenceManager())
                    {
                        using (IPersistenceManager cachePersistenceManager = persistenceManager.CachePersistenceManager())
                        {
                            PhoneStatus phoneStatus = null;
                            // Upserts in the cache store keyed by extension; only the first row
                            // found for the extension is updated.
                            IQuery query = cachePersistenceManager.Session.CreateQuery("select ps from Dorneno.Kcs.Phone.Entities.PhoneStatus ps where ps.Extension=:Extension");
                            query.SetTimeout(-1);
                            query.SetParameter<string>("Extension", phoneStatusDto.Extension);
                            IList<PhoneStatus> phoneStatuses = query.List<PhoneStatus>();

                            if (phoneStatuses != null && phoneStatuses.Count > 0)
                            {
                                phoneStatus = phoneStatuses[0];
                                // An existing row gets only the new status; its PhoneId is kept as
                                // stored.
                                phoneStatus.Status = phoneStatusDto.Status;
                            }
                            else
                            {
                                phoneStatus = PhoneStatus.FromDto(phoneStatusDto);
                            }
                            // The timestamp is set on both paths, and GetPhoneStatus treats rows
                            // changed before today as stale.
                            phoneStatus.LastChangedDate = DateTime.Now;
                            cachePersistenceManager.Save<PhoneStatus>(phoneStatus);
                        }
                    }
                }
                else
                {
                    // Nothing is stored without an extension id.
                    _logger.Debug("extension dto is null or extension dto id is null");
                }
            }
            catch(Exception ex)
            {
                // Save failures are logged, not thrown, so callers cannot tell whether the status
                // was stored.
                _logger.Error("Error saving phonestatus. Details: ");
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Gets the PhoneStatus to bubble
        /// </summary>
        /// <param name="phoneStatusDtoList"></param>
        /// <returns></returns>
        public static List<PhoneStatusDto> GetPhoneStatus(List<PhoneStatusDto> phoneStatusDtoList)
        {
            // Fills in Status on the given DTOs and returns the same list. A null or empty list is
            // returned as is, with no query.
            if (phoneStatusDtoList != null && phoneStatusDtoList.Any())
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cachePersistenceManager = persistenceManager.CachePersistenceManager())
                    {
                        List<string> extensionList = phoneStatusDtoList.Select(p => p.Extension).ToList();
                        if (extensionList != null && extensionList.Any())
                        {
                            // One query fetches the rows for all requested extensions at once.
                            IQuery query = cachePersistenceManager.Session.CreateQuery("select ps from Dorneno.Kcs.Phone.Entities.PhoneStatus ps where ps.Extension IN (:ExtensionList)");
                            query.SetTimeout(-1);
                            query.SetParameterList("ExtensionList", extensionList);
                            IList<PhoneStatus> phoneStatuses = query.List<PhoneStatus>();

                            if (phoneStatuses != null && phoneStatuses.Any())
                            {
                                foreach (PhoneStatusDto psd in phoneStatusDtoList)
                                {
                                    if (!string.IsNullOrWhiteSpace(psd.Extension) && phoneStatuses.Any(x => x.Extension == psd.Extension))
                                    {
                                        // If one extension has several rows, the first one
                                        // returned is used.
                                        var ps = phoneStatuses.First(x => x.Extension == psd.Extension);

                                        // A row last changed before midnight today is deleted and
                                        // reported as offline; a status saved yesterday at 23:00
                                        // and read today at 08:00 ends up this way. Rows changed
                                        // today pass their status through.
                                        if (ps.LastChangedDate < DateTime.Today)
                                        {
                                            cachePersistenceManager.Delete<PhoneStatus>(ps);
                                            psd.Status = PhoneStatusEnum.PhoneIsOffline;
                                        }
                                        else
                                        {
                                            psd.Status = ps.Status;
                                        }
                                    }
                                    else
                                    {
                                        // Blank extensions and extensions with no row are reported
                                        // as offline.
                                        psd.Status = PhoneStatusEnum.PhoneIsOffline;
                                    }
                                }
                            }
                            else
                            {
                                // With no rows at all, every DTO is set to offline.
                                foreach (PhoneStatusDto psd in phoneStatusDtoList)
                                {
                                    psd.Status = PhoneStatusEnum.PhoneIsOffline;
                                }
                            }
                        }
                    }
                }
            }
            return phoneStatusDtoList;
        }

        /// <summary>
        /// File name shared by WriteMonitorExtension and GetMonitorExtensionFromFile, so both
        /// resolve the same path.
        /// </summary>
        private const string MONITOR_EXTENSION_FILE = "MonitoredExtensionList.txt";

        public static void WriteMonitorExtension(string fileData)
        {
            try
            {
                // In a container a fixed resources folder is used, otherwise the application's
                // base directory. GetMonitorExtensionFromFile picks the directory the same way.
                string baseDirectory = EnvironmentVariablesManager.IsContainerEnvironment == true ? "C:\\JOINKLANTCONTACT\\RESOURCES\\" : AppDomain.CurrentDomain.BaseDirectory;
                _logger.DebugFormat("baseDirectory: {0}", baseDirectory);
                // Overwrites the whole file with fileData; errors are logged and swallowed.
                File.WriteAllText(Path.Combine(baseDirectory, MONITOR_EXTENSION_FILE), fileData);
                _logger.DebugFormat("Writing data: {0} in file: {1}", fileData, baseDirectory);
            }
            catch (Exception exc)
            {
                _logger.Error(exc);
            }
        }

        public static string GetMonitorExtensionFromFile()
        {
            // Returns an empty string when the file does not exist or reading fails.
            string fileData = string.Empty;
            try
            {
                string baseDirectory = EnvironmentVariablesManager.IsContainerEnvironment == true ? "C:\\JOINKLANTCONTACT\\RESOURCES\\" : AppDomain.CurrentDomain.BaseDirectory;
                _logger.DebugFormat("baseDirectory: {0}", baseDirectory);
                string fileName = Path.Combine(baseDirectory, MONITOR_EXTENSION_FILE);
                _logger.DebugFormat("fileName: {0}", fileName);
                if (File.Exists(fileName))
                {
                    fileData = File.ReadAllText(fileName);
                    _logger.DebugFormat("fileData: {0}", fileData);
                }
            }
            catch (Exception exc)
            {
                _logger.Error(exc);
            }

            return fileData;
        }
    }
}
