/*
 * Backs the phone module with lookups and normalization. It finds the signed-in employee by
 * fetching a session token from the OData service and then the employee by the token's UserId. It
 * matches monitored extensions to employee email addresses, adds or strips configured dial
 * prefixes on numbers, and keeps per-extension phone status in the cache store. It also saves and
 * reads the monitored extension list as a text file. Settings are read through one lazily built
 * ApplicationSettings. The shared web client is used under a lock and disposed after each employee
 * lookup.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Entities;

using SessionToken = Dorneno.Kcs.Core.Global.SessionToken;
namespace Dorneno.Kcs.Phone.Global
{
    public static class PhoneHelper
    {
        /// <summary>
        /// Created on the first read of AppSettings and reused for every later setting read.
        /// </summary>
        private static Dorneno.Kcs.Configuration.ApplicationSettings _AppSetting;
        /// <summary>
        /// Shared client for GetEmployeeById; it is cleared after each such call so the WebClient
        /// getter builds a new KcsWebClient on the next access.
        /// </summary>
        private static IWebClient _webClient;
        /// <summary>
        /// Keeps GetEmployeeById calls in sequence, since each one puts its own session header on
        /// the shared client before downloading and then disposes that client.
        /// </summary>
        private static readonly object _webClientLock = new object();

        /// <summary>
        /// Combined with the chosen base directory by both WriteMonitorExtension and
        /// GetMonitorExtensionFromFile, so the two always use the same path.
        /// </summary>
        private const string MONITOR_EXTENSION_FILE = "MonitoredExtensionList.txt";

        /// <summary>
        /// Used in place of the application base directory when
        /// EnvironmentVariablesManager.IsContainerEnvironment is true.
        /// </summary>
        private const string CONTAINER_BASE_DIRECTORY = "C:\\JOINKLANTCONTACT\\RESOURCES\\";

        private static ApplicationSettings AppSettings
        {
            get
            {
                if (null == _AppSetting)
                {
                    _AppSetting = new ApplicationSettings();
                }

                return _AppSetting;
            }
        }

        public static bool ApplyPrefixDigit
        {
            get
            {
                // True only when the setting equals "true" ignoring case; a null, missing or any
                // other value gives false.
                return 0 == string.Compare(AppSettings.GetApplicationSetting("APPLYPREFIXDIGITFORPHONE"), "true", StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Read from settings on each access; RectifyExtension strips it and ApplyPrefix prepends
        /// it.
        /// </summary>
        private static string PrefixDigit
        {
            get
            {
                return AppSettings.GetApplicationSetting("PHONEPREFIXVALUE");
            }
        }

        public static int InformationNumberDigits
        {
            get
            {
                // Stays 0 when the setting is empty or not an integer, because TryParse writes 0
                // on failure; 0 turns off information-number prefixing in ApplyPrefix.
                int value = 0;
                string strValue = AppSettings.GetApplicationSetting("INFORMATIONNUMBERDIGITS");
                if (!string.IsNullOrEmpty(strValue))
                {
                    int.TryParse(strValue, out value);
                }

                return value;
            }
        }

        /// <summary>
        /// Prepended by ApplyPrefix to numbers whose length equals InformationNumberDigits.
        /// </summary>
        private static string InformationNumberPrefixValue
        {
            get
            {
                return AppSettings.GetApplicationSetting("INFORMATIONNUMBERPREFIXVALUE");
            }
        }

        public static IWebClient WebClient
        {
            get
            {
                if (null == _webClient)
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

        /// <summary>
        /// Returns an empty EmployeeDto, not null, when no session token matches. Otherwise it
        /// returns GetEmployeeById's result, which is null when no employee matches, and sessionId
        /// is sent as that request's session header.
        /// </summary>
        public static EmployeeDto GetLogOnUserBySessionId(string sessionId)
        {
            EmployeeDto user = new EmployeeDto();
            SessionToken session = GetSessionTokenById(sessionId);

            if (null != session)
            {
                user = GetEmployeeById(session.UserId, sessionId);
            }

            return user;
        }

        /// <summary>
        /// Returns an empty list for null or empty input without any request. Otherwise it
        /// downloads every employee's email and extension and keeps those whose extension is in
        /// monitoringAgentList, an exact case-sensitive List.Contains match.
        /// </summary>
        public static List<ExtensionDto> GetAllEmployeeExtensions(List<string> monitoringAgentList)
        {
            var extension = new List<ExtensionDto>();
            if (null == monitoringAgentList || !monitoringAgentList.Any())
            {
                return extension;
            }

            using (KcsWebClient webClient = new KcsWebClient())
            {
                // callback=? requests a JSONP-style reply, so the body arrives wrapped, e.g.
                // "?([...]);", and must be unwrapped before it is parsed.
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$select=EMAILADDRESS,EXTENSIONNUMBER&callback=?";
                string strUserResult = webClient.DownloadString(url);

                if (!string.IsNullOrEmpty(strUserResult))
                {
                    // TrimStart removes any leading run of '?' and '(' and TrimEnd any trailing
                    // run of ')' and ';', so "?([{...}]);" becomes "[{...}]".
                    var resultObject = JsonConvert.DeserializeObject<JArray>(strUserResult
                                                                .TrimStart(new[] { '?', '(' })
                                                                .TrimEnd(new[] { ')', ';' }));
                    if (resultObject == null)
                        return extension;

                    JToken[] resultToken = resultObject.Where(o => o["EMAILADDRESS"] != null && !string.IsNullOrEmpty(o["EMAILADDRESS"].ToString()) && o["EXTENSIONNUMBER"] != null && !string.IsNullOrEmpty(o["EXTENSIONNUMBER"].ToString()) && monitoringAgentList.Contains(o["EXTENSIONNUMBER"].ToString())).ToArray();

                    foreach (var item in resultToken)
                    {
                        try
                        {
                            // Adds one entry per extension number, compared ignoring case, and the
                            // first employee listed wins; if two employees share "201", only the
                            // first email is kept.
                            if (!extension.Exists((ext) => (string.Compare(ext.Id, item["EXTENSIONNUMBER"].ToString(), StringComparison.OrdinalIgnoreCase) == 0)))
                            {
                                extension.Add(new ExtensionDto { LoginName = item["EMAILADDRESS"].ToString(), Id = item["EXTENSIONNUMBER"].ToString() });
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing item is logged and skipped, and the loop carries on with
                            // the rest.
                            _logger.Error(ex);
                        }
                    }
                }
            }

            return extension;
        }

        /// <summary>
        /// Disposes the shared WebClient in the finally block and clears it, so the next call gets
        /// a new client.
        /// </summary>
        public static EmployeeDto GetEmployeeById(string employeeId, string sessionTokenId)
        {
            EmployeeDto employee = null;

            // One request at a time uses the shared client and its session header.
            lock (_webClientLock)
            try
            {
                IList<EmployeeDto> employees = null;
                WebClient.AddWebHeaderCollectionPart(sessionTokenId);

                // The ID is escaped as an OData string literal so quotes in it cannot end the
                // filter value early.
                string url = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, EscapeODataLiteral(employeeId));
                string strUserResult = WebClient.DownloadString(url);

                if (!string.IsNullOrEmpty(strUserResult))
                {
                    employees = JsonConvert.DeserializeObject<EmployeeDto[]>(strUserResult
                                                                .TrimStart(new[] { '?', '(' })
                                                                .TrimEnd(new[] { ')', ';' }));
                }

                if (employees != null && employees.Any())
                {
                    // Only the first match is used; an empty or unparsed reply leaves employee
                    // null.
                    employee = employees[0];
                }
            }
            finally
            {
                // Runs even when the download or parsing throws, in which case the client is still
                // disposed and the exception then reaches the caller.
                if (null != WebClient)
                {
                    WebClient.Dispose();
                    _webClient = null;
                }
            }

            return employee;
        }

        /// <summary>
        /// Uses its own KcsWebClient, disposed by the using block, not the shared one, so it needs
        /// no lock. Returns the first matching token, or null for an empty reply or no match;
        /// download errors reach the caller.
        /// </summary>
        private static SessionToken GetSessionTokenById(string sessionTokenId)
        {
            SessionToken session = null;

            using (KcsWebClient webClient = new KcsWebClient())
            {
                string url = string.Format("{0}SessionTokens?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, EscapeODataLiteral(sessionTokenId));
                string strSessionResult = webClient.DownloadString(url);

                if (!string.IsNullOrEmpty(strSessionResult))
                {
                    SessionToken[] sessions = JsonConvert.DeserializeObject<SessionToken[]>(strSessionResult
                                                                .TrimStart(new[] { '?', '(' })
                                                                .TrimEnd(new[] { ')', ';' }));
                    if (sessions != null && sessions.Any())
                    {
                        session = sessions[0];
                    }
                }
            }

            return session;
        }

        private static string EscapeODataLiteral(string value)
        {
            // Doubles single quotes as OData string literals require and then percent-encodes;
            // null becomes empty. Example: "O'Neil" becomes "O''Neil", then "O%27%27Neil".
            return Uri.EscapeDataString((value ?? string.Empty).Replace("'", "''"));
        }

        /// <summary>
        /// Strips the prefix from both sides before a case-insensitive compare. With prefix digit
        /// "0" enabled, "0201" and "201" compare equal.
        /// </summary>
        public static bool CompareExtensions(string ext1, string ext2)
        {
            ext1 = RectifyExtension(ext1);
            ext2 = RectifyExtension(ext2);
            return 0 == string.Compare(ext1, ext2, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Removes the prefix at most once and only when ApplyPrefixDigit is true; null or empty
        /// input comes back unchanged.
        /// </summary>
        public static string RectifyExtension(string extension)
        {
            var rectifiedExtension = extension;

            if (ApplyPrefixDigit && !string.IsNullOrEmpty(extension))
            {
                if (extension.StartsWith(PrefixDigit, StringComparison.OrdinalIgnoreCase))
                {
                    rectifiedExtension = extension.Substring(PrefixDigit.Length);
                }
            }

            return rectifiedExtension;
        }

        /// <summary>
        /// Numbers of 10 or more characters get PrefixDigit when it is enabled, with each '+'
        /// turned into "00". The information-number prefix is tried only when that branch is not
        /// taken.
        /// </summary>
        public static string ApplyPrefix(string targetNumber)
        {
            var modifiedTarget = targetNumber;
            try
            {
                if (!string.IsNullOrEmpty(targetNumber))
                {
                    if (ApplyPrefixDigit && targetNumber.Length >= 10)
                    {
                        if (targetNumber.StartsWith("+"))
                        {
                            // Example with prefix "0": "+31201234567" becomes "0" +
                            // "0031201234567".
                            modifiedTarget = PrefixDigit + targetNumber.Replace("+", "00");
                        }
                        else
                        {
                            modifiedTarget = PrefixDigit + targetNumber;
                        }
                    }
                    else if (InformationNumberDigits > 0 && targetNumber.Length == InformationNumberDigits)
                    {
                        modifiedTarget = InformationNumberPrefixValue + targetNumber;
                    }
                }
            }
            catch (Exception ex)
            {
                // On any error the unmodified input is returned.
                _logger.Error(ex);
            }

            return modifiedTarget;
        }

        /// <summary>
        /// Maps Free to Inactive, Busy to Active and every other value to OfflineForCalls. It then
        /// updates the first cached PhoneStatus row for the extension, or creates one from the DTO
        /// when none exists. Errors are logged and not rethrown.
        /// </summary>
        public static void SendPhoneStatus(ExtensionDto extensionDto, FreeBusyStatus freeBusyStatus)
        {
            try
            {
                if (null != extensionDto && !string.IsNullOrEmpty(extensionDto.Id))
                {
                    var dto = new PhoneStatusDto();
                    dto.Extension = extensionDto.Id;
                    dto.PhoneId = extensionDto.PhoneId;
                    if (FreeBusyStatus.Free == freeBusyStatus)
                    {
                        dto.Status = PhoneStatusEnum.Inactive;
                    }
                    else if (FreeBusyStatus.Busy == freeBusyStatus)
                    {
                        dto.Status = PhoneStatusEnum.Active;
                    }
                    else
                    {
                        dto.Status = PhoneStatusEnum.OfflineForCalls;
                    }

                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (IPersistenceManager cachePm = pm.CachePersistenceManager())
                        {
                            PhoneStatus entity = null;

                            var query = cachePm.Session.CreateQuery("select ps from Dorneno.Kcs.Phone.Entities.PhoneStatus ps where ps.Extension=:Extension");
                            query.SetTimeout(-1);
                            query.SetParameter("Extension", dto.Extension);
                            IList<PhoneStatus> records = query.List<PhoneStatus>();
                            if (null != records && records.Count > 0)
                            {
                                entity = records[0];
                                // An existing row only takes the new status; its PhoneId is left
                                // as stored.
                                entity.Status = dto.Status;
                            }
                            else
                            {
                                entity = PhoneStatus.FromDto(dto);
                            }

                            // Local time; GetPhoneStatus treats rows changed before today as
                            // expired.
                            entity.LastChangedDate = DateTime.Now;
                            cachePm.Save(entity);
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
                _logger.Error("Error saving phonestatus. Details: ");
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Sets Status on each DTO in place and returns the same list; null or empty input is
        /// returned untouched. One IN query loads all the rows, and any DTO without a matching row
        /// ends up OfflineForCalls.
        /// </summary>
        public static List<PhoneStatusDto> GetPhoneStatus(List<PhoneStatusDto> phoneStatusDtoList)
        {
            if (null != phoneStatusDtoList && phoneStatusDtoList.Any())
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager cachePm = pm.CachePersistenceManager())
                    {

                        var extensionList = phoneStatusDtoList.Select(p => p.Extension).ToList();
                        if (null != extensionList && extensionList.Any())
                        {
                            var query = cachePm.Session.CreateQuery("select ps from Dorneno.Kcs.Phone.Entities.PhoneStatus ps where ps.Extension IN (:ExtensionList)");
                            query.SetTimeout(-1);
                            query.SetParameterList("ExtensionList", extensionList);
                            IList<PhoneStatus> records = query.List<PhoneStatus>();
                            if (null != records && records.Any())
                            {
                                foreach (var psd in phoneStatusDtoList)
                                {
                                    if (!string.IsNullOrWhiteSpace(psd.Extension) && records.Any(x => x.Extension == psd.Extension))
                                    {
                                        // When several rows share an extension, the first one
                                        // returned is used.
                                        var record = records.First(x => x.Extension == psd.Extension);
                                        // DateTime.Today is local midnight. A row changed
                                        // yesterday at 23:00 is deleted and reported
                                        // OfflineForCalls, while one changed today at 08:00 gives
                                        // its stored status.
                                        if (null != record && null != record.LastChangedDate && record.LastChangedDate < DateTime.Today)
                                        {
                                            cachePm.Delete(record);
                                            psd.Status = PhoneStatusEnum.OfflineForCalls;
                                        }
                                        else
                                        {
                                            psd.Status = record.Status;
                                        }
                                    }
                                    else
                                    {
                                        psd.Status = PhoneStatusEnum.OfflineForCalls;
                                    }
                                }
                            }
                            else
                            {
                                foreach (var psd in phoneStatusDtoList)
                                {
                                    psd.Status = PhoneStatusEnum.OfflineForCalls;
                                }
                            }
                        }
                    }
                }
            }

            return phoneStatusDtoList;
        }

        public static void WriteMonitorExtension(string fileData)
        {
            try
            {

                var baseDirectory = EnvironmentVariablesManager.IsContainerEnvironment == true ? CONTAINER_BASE_DIRECTORY : AppDomain.CurrentDomain.BaseDirectory;
                _logger.DebugFormat("baseDirectory: {0}", baseDirectory);

                // Overwrites the whole file; failures are only logged, so callers are not told of
                // them.
                System.IO.File.WriteAllText(System.IO.Path.Combine(baseDirectory, MONITOR_EXTENSION_FILE), fileData);
                _logger.DebugFormat("Writing data: {0} in file: {1}", fileData, baseDirectory);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

        }

        /// <summary>
        /// Reads the file written by WriteMonitorExtension; returns an empty string when the file
        /// is missing or reading fails.
        /// </summary>
        public static string GetMonitorExtensionFromFile()
        {
            string fileData = string.Empty;

            try
            {
                var baseDirectory = EnvironmentVariablesManager.IsContainerEnvironment == true ? CONTAINER_BASE_DIRECTORY : AppDomain.CurrentDomain.BaseDirectory;
                _logger.DebugFormat("baseDirectory: {0}", baseDirectory);

                var fileName = System.IO.Path.Combine(baseDirectory, MONITOR_EXTENSION_FILE);
                _logger.DebugFormat("fileName: {0}", fileName);
                if (System.IO.File.Exists(fileName))
                {
                    fileData = System.IO.File.ReadAllText(fileName);
                    _logger.DebugFormat("fileData: {0}", fileData);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return fileData;


        }


        private static readonly ILog _logger = LogManager.GetLogger(typeof(PhoneHelper));
    }
}
