/*
 * Static helpers for telephony. They read dialing settings, look up session tokens, employees and
 * extensions from an OData service, prefix and normalize phone numbers, store phone status rows,
 * and keep the monitored extension list in a text file. GetLogOnUserBySessionId chains two
 * lookups: first a session token, then the employee the token points to. The employee request goes
 * through the shared WebClient, with the session id passed to AddWebHeaderCollectionPart.
 * ApplyPrefix adds the PrefixDigit setting to long numbers and RectifyExtension strips that same
 * setting, which lets CompareExtensions match prefixed and bare numbers. SendPhoneStatus stamps
 * each status with a time that GetPhoneStatus later uses to expire rows from earlier days.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using SessionToken = Dorneno.Kcs.Core.Global.SessionToken;

namespace Dorneno.Kcs.Phone.Global
{
    /// <summary>
    /// Helper class for everything related to telephony. Like extension, monitoring, phonestatus etc.
    /// </summary>
    public static class PhoneHelper
    {
        /// <summary>
        /// Log
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PhoneHelper));

        /// <summary>
        /// Settings reader created on the first read of AppSettings and reused for every later
        /// setting lookup.
        /// </summary>
        private static ApplicationSettings _AppSetting;

        /// <summary>
        /// Shared client behind the WebClient property. GetEmployeeById disposes it and clears this
        /// field after each request, so the next access builds a new one.
        /// </summary>
        private static IWebClient _webClient;
        /// <summary>
        /// Lock object used only by GetEmployeeById; it is held across the request and across the
        /// disposal in its finally block.
        /// </summary>
        private static readonly object _webClientLock = new object();

        /// <summary>
        /// Gets the app settings.
        /// </summary>
        /// <value>
        /// The app settings.
        /// </value>
        private static ApplicationSettings AppSettings
        {
            get
            {
                if (_AppSetting == null)
                {
                    _AppSetting = new ApplicationSettings();
                }
                return _AppSetting;
            }
        }

        /// <summary>
        /// Apply number prefix for phone.
        /// </summary>
        public static bool ApplyPrefixDigit
        {
            get
            {
                // Only the text "true", in any letter case, turns prefixing on; a missing or any
                // other value gives false.
                return string.Compare(AppSettings.GetApplicationSetting("APPLYPREFIXDIGITFORPHONE"), "true", StringComparison.OrdinalIgnoreCase) == 0;
            }
        }
        /// <summary>
        /// Prefix digit for phone. i.e. 8 or 9 etc...
        /// </summary>
        private static string PrefixDigit
        {
            get
            {
                // ApplyPrefix prepends this value and RectifyExtension strips it, so both depend
                // on the same setting for numbers to round-trip.
                return AppSettings.GetApplicationSetting("PHONEPREFIXVALUE");
            }
        }
        /// <summary>
        /// How many digits of information number.
        /// If user enters \{this number} of digits, then system should treat it as information number.
        /// </summary>
        public static int InformationNumberDigits
        {
            get
            {
                // Stays 0 when the setting is missing or is not a whole number, because TryParse
                // also writes 0 on failure. A value of 0 switches off the information-number
                // branch of ApplyPrefix.
                var number = 0;
                var numberString = AppSettings.GetApplicationSetting("INFORMATIONNUMBERDIGITS");
                if (!string.IsNullOrEmpty(numberString))
                {
                    int.TryParse(numberString, out number);
                }
                return number;
            }
        }
        /// <summary>
        /// Information number prefix value. i.e. 0800 etc...
        /// </summary>
        private static string InformationNumberPrefixValue
        {
            get
            {
                // ApplyPrefix prepends this to numbers whose length equals
                // InformationNumberDigits.
                return AppSettings.GetApplicationSetting("INFORMATIONNUMBERPREFIXVALUE");
            }
        }

        /// <summary>
        /// Lazily created shared client for employee lookups. The setter swaps in another
        /// IWebClient, which GetEmployeeById will also dispose and clear after it is first used.
        /// </summary>
        public static IWebClient WebClient
        {
            get
            {
                if (_webClient == null)
                {
                    _webClient = new SupportClasses.AllHandlers.KcsWebClient();
                }
                return _webClient;
            }
            set
            {
                _webClient = value;
            }

        }


        /// <summary>
        /// Gets the log on user by session id.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns></returns>
        public static EmployeeDto GetLogOnUserBySessionId(string sessionId)
        {
            // Starts as an empty DTO, so an unknown session yields an empty employee rather than
            // null. A known session whose user is not found yields null from GetEmployeeById.
            var logOnUser = new EmployeeDto();
            var sessionToken = GetSessionTokenById(sessionId);
            if (sessionToken != null)
            {
                // The token's UserId selects the employee, and the session id is passed along for
                // that request.
                logOnUser = GetEmployeeById(sessionToken.UserId, sessionId);
            }
            return logOnUser;
        }


        /// <summary>
        /// Gets all the default extensions. (Which are defined in Employee table in ODATA)
        /// </summary>
        /// <param name="monitoringAgentList">The monitoring agent list.</param>
        /// <returns></returns>
        public static List<ExtensionDto> GetAllEmployeeExtensions(List<string> monitoringAgentList)
        {
            var extensionList = new List<ExtensionDto>();
            // A null or empty list cannot match anything, so no web request is made.
            if (monitoringAgentList == null || !monitoringAgentList.Any())
            {
                return extensionList;
            }

            // Uses its own short-lived client rather than the shared WebClient, so this request
            // does not take _webClientLock.
            using (var webClient = new Core.Global.KcsWebClient())
            {
                // callback=? asks for a JSONP-style reply. The trims below remove the wrapper, so
                // "?([...]);" becomes "[...]".
                var url = ApplicationSettings.EnvironmentVariable.ODataBaseURL +
                          "Employees?$select=EMAILADDRESS,EXTENSIONNUMBER&callback=?";

                var result = webClient.DownloadString(url);

                if (!string.IsNullOrEmpty(result))
                {
                    var dataFromWebService =
                        JsonConvert.DeserializeObject<JArray>(
                                                              result.TrimStart('?', '(')
                                                                    .TrimEnd(')', ';'));

                    if (dataFromWebService == null)
                    {
                        return extensionList;
                    }

                    // Get only those employees whose data is stored in agentList
                    foreach (var item in dataFromWebService.Where(o => o["EMAILADDRESS"] != null && !string.IsNullOrEmpty(o["EMAILADDRESS"].ToString()) && o["EXTENSIONNUMBER"] != null && !string.IsNullOrEmpty(o["EXTENSIONNUMBER"].ToString()) && monitoringAgentList.Contains(o["EXTENSIONNUMBER"].ToString())).ToArray())
                    {
                        try
                        {
                            // Extensions are deduplicated ignoring case, and the first employee
                            // seen for an extension wins. The filter above matches agent
                            // extensions with List.Contains, which compares case-sensitively.
                            if (!extensionList.Exists(ext => string.Compare(ext.Id, item["EXTENSIONNUMBER"].ToString(), StringComparison.OrdinalIgnoreCase) == 0))
                            {
                                extensionList.Add(new ExtensionDto()
                                {
                                    LoginName = item["EMAILADDRESS"].ToString(),
                                    Id = item["EXTENSIONNUMBER"].ToString()
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            // A bad entry is logged and skipped, so the remaining employees are
                            // still processed.
                            _logger.Error(ex);
                        }
                    }
                }
            }

            return extensionList;
        }

        /// <summary>
        /// Gets the employee by id.
        /// </summary>
        /// <param name="employeeId">The employee id.</param>
        /// <param name="sessionTokenId">The session token id.</param>
        /// <returns></returns>
        public static EmployeeDto GetEmployeeById(string employeeId, string sessionTokenId)
        {
            EmployeeDto returnValue = null;
            // One request at a time uses the shared client and its session header.
            lock (_webClientLock)
            try
            {
                IList<EmployeeDto> employees = null;
                // Adds the caller's session id to the shared client before the request. The
                // finally block disposes that client, so each call must add the id again.
                WebClient.AddWebHeaderCollectionPart(sessionTokenId);
                // The id is quoted and passed through EscapeODataLiteral, so a quote inside it
                // stays part of the literal: a'b is sent as ID eq 'a''b'.
                string url =
                    $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}Employees?$filter=ID%20eq%20%27{EscapeODataLiteral(employeeId)}%27&callback=?";

                var result = WebClient.DownloadString(url);

                if (!string.IsNullOrEmpty(result))
                {
                    // The reply is a JSONP wrapper around an array; trimming it leaves plain JSON
                    // for the DTO array.
                    employees = JsonConvert.DeserializeObject<EmployeeDto[]>(result.TrimStart('?', '(').TrimEnd(')', ';'));
                }

                if (employees != null && employees.Any())
                {
                    // Only the first match is used; an empty array leaves the result null.
                    returnValue = employees[0];
                }
            }
            finally
            {
                // Disposes and clears the shared client even when the request throws, so the next
                // WebClient read creates a fresh one. Exceptions are not caught here and still
                // reach the caller.
                if (WebClient != null)
                {
                    WebClient.Dispose();
                    _webClient = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Gets the session token by id.
        /// </summary>
        /// <param name="sessionTokenId">The session token id.</param>
        /// <returns></returns>
        private static SessionToken GetSessionTokenById(string sessionTokenId)
        {
            // Stays null when the reply is empty or holds no token; GetLogOnUserBySessionId then
            // treats the session as unknown.
            SessionToken returnValue = null;
            using (var webClient = new Core.Global.KcsWebClient())
            {

                var url =
                   $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}SessionTokens?$filter=ID%20eq%20%27{EscapeODataLiteral(sessionTokenId)}%27&callback=?";


                var result = webClient.DownloadString(url);

                if (!string.IsNullOrEmpty(result))
                {
                    var sessionToken =
                        JsonConvert.DeserializeObject<SessionToken[]>(
                                                                      result.TrimStart('?', '(')
                                                                            .TrimEnd(')', ';'));

                    if (sessionToken != null && sessionToken.Any())
                    {
                        // When several tokens match the id, the first one in the reply is taken.
                        returnValue = sessionToken[0];
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Escapes a value for use as a string literal in an OData filter.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string EscapeODataLiteral(string value)
        {
            // Doubles single quotes, as OData requires inside a quoted literal, then
            // percent-encodes the result for the URL. Null becomes an empty string. For example,
            // O'Neil is turned into O''Neil before encoding.
            return Uri.EscapeDataString((value ?? string.Empty).Replace("'", "''"));
        }

        /// <summary>
        /// Compares two extensions after rectifying them.
        /// </summary>
        /// <param name="ext1">The first extension.</param>
        /// <param name="ext2">The second extension.</param>
        /// <returns> [true] if both extensions are equal; otherwise, [false].</returns>
        public static bool CompareExtensions(string ext1, string ext2)
        {
            // Both sides lose a leading dial-out prefix first. With prefixing on and prefix 9,
            // "9123" and "123" compare equal; the comparison also ignores case.
            ext1 = RectifyExtension(ext1);
            ext2 = RectifyExtension(ext2);
            return string.Compare(ext1, ext2, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Rectifies the extension.
        /// </summary>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        public static string RectifyExtension(string extension)
        {
            string rectifiedExtension = extension;
            // Strips the prefix once, and only when prefixing is on. With prefix 9, "9123" becomes
            // "123" while "123" is returned unchanged. Null or empty input is returned as it is.
            if (ApplyPrefixDigit && !string.IsNullOrEmpty(extension) && extension.StartsWith(PrefixDigit, StringComparison.OrdinalIgnoreCase))
            {
                rectifiedExtension = extension.Substring(PrefixDigit.Length);
            }
            return rectifiedExtension;
        }

        /// <summary>
        /// Applies the prefix if available in setting.
        /// </summary>
        /// <param name="targetNumber">The target number.</param>
        /// <returns></returns>
        public static string ApplyPrefix(string targetNumber)
        {
            var prefixedTargetNumber = targetNumber;
            try
            {
                if (!string.IsNullOrEmpty(targetNumber))
                {
                    // Numbers of ten or more characters get the dial-out prefix. Shorter numbers
                    // fall through to the information-number check, even when prefixing is on.
                    if (ApplyPrefixDigit && targetNumber.Length >= 10)
                    {
                        if (targetNumber.StartsWith("+"))
                        {
                            // Every "+" is replaced by "00". With prefix 9, "+31201234567" becomes
                            // "90031201234567".
                            prefixedTargetNumber = string.Concat(PrefixDigit, targetNumber.Replace("+", "00"));
                        }
                        else
                        {
                            prefixedTargetNumber = string.Concat(PrefixDigit, targetNumber);
                        }
                    }
                    else if (InformationNumberDigits > 0 && targetNumber.Length == InformationNumberDigits)
                    {
                        // Example: with INFORMATIONNUMBERDIGITS set to 4, "1234" gets the
                        // information prefix setting in front, while "12345" is left unchanged.
                        prefixedTargetNumber = string.Concat(InformationNumberPrefixValue, targetNumber);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the input number is returned without a prefix.
                _logger.Error(ex);
            }
            return prefixedTargetNumber;
        }

        /// <summary>
        /// Sends the phone status.
        /// </summary>
        /// <param name="extensionDto">The extension dto.</param>
        /// <param name="freeBusyStatus">The free busy status.</param>
        public static void SendPhoneStatus(ExtensionDto extensionDto, FreeBusyStatus freeBusyStatus)
        {
            try
            {
                // A DTO without an Id is only logged at debug level, and nothing is stored.
                if (extensionDto != null && !string.IsNullOrEmpty(extensionDto.Id))
                {
                    var phonestatusdto = new PhoneStatusDto();
                    phonestatusdto.Extension = extensionDto.Id;
                    phonestatusdto.PhoneId = extensionDto.PhoneId;

                    // Away and Busy map across directly; every other FreeBusyStatus value is
                    // stored as NotAvailable.
                    if (freeBusyStatus == FreeBusyStatus.Away)
                    {
                        phonestatusdto.Status = PhoneStatusEnum.Away;
                    }
                    else if (freeBusyStatus == FreeBusyStatus.Busy)
                    {
                        phonestatusdto.Status = PhoneStatusEnum.Busy;
                    }
                    else
                    {
                        phonestatusdto.Status = PhoneStatusEnum.NotAvailable;
                    }

                    using (var persistenceManager = new Core.Repository.PersistenceManager())
                    {
                        using (var repository = persistenceManager.CachePersistenceManager())
                        {
                            PhoneStatus phoneStatus = null;

                            // Looks up an existing row by extension, so a repeat call updates that
                            // row instead of adding a new one.
                            var query = repository.Session.CreateQuery("select ps from Dorneno.Kcs.Phone.Entities.PhoneStatus ps where ps.Extension=:Extension");
                            query.SetTimeout(-1);
                            query.SetParameter("Extension", phonestatusdto.Extension);

                            var phoneStatusList = query.List<PhoneStatus>();

                            if (phoneStatusList != null && phoneStatusList.Count > 0)
                            {
                                // Only Status is copied onto an existing row; its stored PhoneId
                                // is kept as it was.
                                phoneStatus = phoneStatusList[0];
                                phoneStatus.Status = phonestatusdto.Status;
                            }
                            else
                            {
                                phoneStatus = PhoneStatus.FromDto(phonestatusdto);
                            }

                            // Local-time stamp. GetPhoneStatus deletes rows whose stamp falls
                            // before midnight of the current day.
                            phoneStatus.LastChangedDate = DateTime.Now;
                            repository.Save(phoneStatus);
                        }
                    }
                }
                else
                {
                    _logger.Debug("extension dto is null or extension dto id is null");
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown.
                _logger.Error("Error saving phonestatus. Details: ");
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Gets the phone status.
        /// </summary>
        /// <param name="phoneStatusDtoList">The phone status dto list.</param>
        /// <returns></returns>
        public static List<PhoneStatusDto> GetPhoneStatus(List<PhoneStatusDto> phoneStatusDtoList)
        {
            // Null or empty input is returned unchanged, without a database call.
            if (phoneStatusDtoList != null && phoneStatusDtoList.Any())
            {
                using (var persistenceManager = new Core.Repository.PersistenceManager())
                {
                    using (var repository = persistenceManager.CachePersistenceManager())
                    {
                        // All extensions go into one IN query rather than one query per DTO.
                        var extensionList = phoneStatusDtoList.Select(p => p.Extension).ToList();
                        if (extensionList != null && extensionList.Any())
                        {
                            var query = repository.Session.CreateQuery("select ps from Dorneno.Kcs.Phone.Entities.PhoneStatus ps where ps.Extension IN (:ExtensionList)");
                            query.SetTimeout(-1);
                            query.SetParameterList("ExtensionList", extensionList);
                            var phoneStatusList = query.List<PhoneStatus>();
                            if (phoneStatusList != null && phoneStatusList.Any())
                            {
                                foreach (var psd in phoneStatusDtoList)
                                {

                                    // Matching is exact and case-sensitive, unlike
                                    // CompareExtensions. Blank or unmatched extensions become
                                    // NotAvailable.
                                    if (!string.IsNullOrWhiteSpace(psd.Extension) && phoneStatusList.Any(x => x.Extension == psd.Extension))
                                    {
                                        var psItem = phoneStatusList.First(x => x.Extension == psd.Extension);
                                        // A row last changed before midnight today is stale. For
                                        // example, a row stamped 23:00 yesterday and read at 08:00
                                        // today is deleted and reported as NotAvailable.
                                        if (psItem.LastChangedDate < System.DateTime.Today)
                                        {
                                            //deleting phone status data because it is not changed since yesterday.
                                            repository.Delete(psItem);
                                            psd.Status = PhoneStatusEnum.NotAvailable;
                                        }
                                        else
                                        {
                                            psd.Status = psItem.Status;
                                        }
                                    }
                                    else
                                    {
                                        psd.Status = PhoneStatusEnum.NotAvailable;
                                    }
                                }
                            }
                            else
                            {
                                // When no rows are stored at all, every DTO is reported as
                                // NotAvailable.
                                foreach (var psd in phoneStatusDtoList)
                                {
                                    psd.Status = PhoneStatusEnum.NotAvailable;
                                }
                            }
                        }
                    }
                }
            }
            // Returns the same list instance, with each DTO's Status filled in place.
            return phoneStatusDtoList;
        }

        /// <summary>
        /// Writes the monitor extension.
        /// </summary>
        /// <param name="fileData">The file data.</param>
        public static void WriteMonitorExtension(string fileData)
        {
            // The fixed directory is used only when the container flag is true; otherwise the
            // application base directory is used, the same rule GetMonitorExtensionFromFile
            // follows.
            try
            {
                // get the base directory
                var baseDirectory = EnvironmentVariablesManager.IsContainerEnvironment == true ? @"C:\JOINKLANTCONTACT\RESOURCES\" : AppDomain.CurrentDomain.BaseDirectory;
                _logger.DebugFormat("baseDirectory: {0}", baseDirectory);

                // Overwrites the whole file with fileData; errors are logged, not thrown.
                File.WriteAllText(Path.Combine(baseDirectory, MONITOR_EXTENSION_FILE), fileData);
                _logger.DebugFormat("Writing data: {0} in file: {1}", fileData, baseDirectory);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Gets the monitor extension from file.
        /// </summary>
        /// <returns></returns>
        public static string GetMonitorExtensionFromFile()
        {
            // An empty string is returned when the file is missing or cannot be read.
            var fileData = string.Empty;
            try
            {
                // get the base directory
                var baseDirectory = EnvironmentVariablesManager.IsContainerEnvironment == true ? @"C:\JOINKLANTCONTACT\RESOURCES\" : AppDomain.CurrentDomain.BaseDirectory;
                _logger.DebugFormat("baseDirectory: {0}", baseDirectory);

                // Uses the same directory rule and file name as WriteMonitorExtension, so the two
                // methods form a round trip.
                var fileName = Path.Combine(baseDirectory, MONITOR_EXTENSION_FILE);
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

        /// <summary>
        /// File name shared by the write and read methods.
        /// </summary>
        private const string MONITOR_EXTENSION_FILE = "MonitoredExtensionList.txt";
    }
}
