using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Entities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using NHibernate.Criterion;
using log4net;
using Dorneno.Kcs.Core.ITOps;
using System.Web;
using System.Web.Http;
using System.Net.Http;
using SessionToken = Dorneno.Kcs.Core.Global.SessionToken;
using System.Net.Http.Headers;
using Dorneno.Kcs.Configuration;


namespace Dorneno.Kcs.Phone.Global
{
    /// <summary>
    /// Static helper for the phone connector. All settings are read through one lazily created
    /// ApplicationSettings instance, and every setting property reads its value again on each
    /// access.
    /// </summary>
    public static class PhoneHelper
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PhoneHelper));

        /// <summary>
        /// Fixed resources directory. It is used instead of the application base directory only
        /// when the process runs in a container.
        /// </summary>
        private const string KCS_RESOURCE = "C:\\JOINKLANTCONTACT\\RESOURCES\\";

        /// <summary>
        /// Created lazily and without locking, so two threads that arrive first at the same time
        /// may each create an instance. Only one of them is kept.
        /// </summary>
        private static ApplicationSettings _AppSetting;
        /// <summary>
        /// Shared by every caller of WebClient. GetEmployeeById disposes it after each call and
        /// clears it, so the next access creates a new one.
        /// </summary>
        private static IWebClient _webClient;
        private static readonly object _webClientLock = new object();

        /// <summary>
        /// Application Setting
        /// </summary>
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
        /// property to get applyPrefixDigit to the phone number value
        /// </summary>
        public static bool ApplyPrefixDigit
        {
            get
            {
                // True only when the setting is "true" in any letter case. A missing or empty
                // setting, or any other text, disables prefixing.
                return string.Compare(PhoneHelper.AppSettings.GetApplicationSetting("APPLYPREFIXDIGITFORPHONE"), "true",
                    StringComparison.OrdinalIgnoreCase) == 0;
            }
        }

        /// <summary>
        /// Property to get PhonePrefix string
        /// </summary>
        private static string PrefixDigit
        {
            get
            {
                // Read again on every access. It may be null when the setting is missing, so
                // callers that use it must first check ApplyPrefixDigit.
                return PhoneHelper.AppSettings.GetApplicationSetting("PHONEPREFIXVALUE");
            }
        }

        /// <summary>
        /// Property to get InformationNumberDigits
        /// </summary>
        public static int InformationNumberDigits
        {
            get
            {
                // Stays 0 when the setting is missing, empty or not a whole number. Callers treat
                // 0 as meaning that information-number prefixing is switched off.
                int digit = 0;
                string digitTemp = PhoneHelper.AppSettings.GetApplicationSetting("INFORMATIONNUMBERDIGITS");
                if (!string.IsNullOrEmpty(digitTemp))
                {
                    // The result of TryParse is ignored on purpose. A failed parse sets digit to
                    // 0, which has the same effect as leaving the setting unconfigured.
                    int.TryParse(digitTemp, out digit);
                }

                return digit;
            }
        }

        /// <summary>
        /// Property to get InformationNumberPrefixValue string
        /// </summary>
        private static string InformationNumberPrefixValue
        {
            get
            {
                return PhoneHelper.AppSettings.GetApplicationSetting("INFORMATIONNUMBERPREFIXVALUE");
            }
        }

        /// <summary>
        /// Gets or sets the web client; a KcsWebClient is created when none has been set.
        /// </summary>
        public static IWebClient WebClient
        {
            get
            {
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

        /// <summary>
        /// Gets the employee DTO for the currently logon user with the most recent session.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <returns></returns>
        public static EmployeeDto GetLogOnUserBySessionId(string sessionId)
        {
            // Returns an empty EmployeeDto, not null, when the session is unknown. It can still
            // return null when the session exists but no employee row matches it.
            var employeeDto = new EmployeeDto();
            SessionToken session = GetSessionTokenById(sessionId);
            if (session != null)
            {
                employeeDto = GetEmployeeById(session.UserId,sessionId );
            }
            return employeeDto;
        }

        /// <summary>
        /// Gets the extension numbers and e-mail addresses of all employees in the monitoring agent list
        /// </summary>
        /// <param name="monitoringAgentList">The monitoring agent list.</param>
        /// <returns></returns>
        public static List<ExtensionDto> GetAllEmployeeExtensions(List<string> monitoringAgentList)
        {
            // Returns an empty list for a null or empty agent list, without any service call.
            List<ExtensionDto> employeeExtensions = new List<ExtensionDto>();
            if (monitoringAgentList == null || !monitoringAgentList.Any())
            {
                return employeeExtensions;
            }

            // Uses its own client rather than the shared WebClient property, so no session headers
            // are added to this request.
            using (var webClient = new KcsWebClient())
            {
                // Asks for every employee, keeping only e-mail and extension, with a JSONP
                // callback. Filtering against the agent list happens locally afterwards.
                string requestUrl = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}Employees?$select=EMAILADDRESS,EXTENSIONNUMBER&callback=?";

                var data = webClient.DownloadString(requestUrl);
                if (!string.IsNullOrEmpty(data))
                {
                    // Strips the JSONP wrapper before parsing. For example "?([...]);" becomes
                    // "[...]". TrimStart and TrimEnd remove any run of the listed characters, not
                    // one exact prefix or suffix.
                    var jsonData = JsonConvert.DeserializeObject<JArray>(data.TrimStart('?', '(').TrimEnd(')', ';'));
                    if (jsonData != null)
                    {
                        // Keeps rows whose e-mail and extension are both non-empty and whose
                        // extension exactly matches an entry in monitoringAgentList. This Contains
                        // check is case-sensitive and does not remove dialling prefixes.
                        foreach (JObject item in jsonData.Where(o => o["EMAILADDRESS"] != null && !string.IsNullOrEmpty(o["EMAILADDRESS"].ToString()) && o["EXTENSIONNUMBER"] != null && !string.IsNullOrEmpty(o["EXTENSIONNUMBER"].ToString()) && monitoringAgentList.Contains(o["EXTENSIONNUMBER"].ToString())).ToArray())
                        {
                            try
                            {
                                // Removes duplicate extensions without regard to case, so the
                                // first employee found for an extension wins and later ones are
                                // dropped.
                                if (!employeeExtensions.Exists(ext => string.Compare(ext.Id, item["EXTENSIONNUMBER"].ToString(), StringComparison.OrdinalIgnoreCase) == 0))
                                {
                                    employeeExtensions.Add(new ExtensionDto() { LoginName = item["EMAILADDRESS"].ToString(), Id = item["EXTENSIONNUMBER"].ToString() });
                                }
                            }
                            catch (Exception err)
                            {
                                // A bad row is logged and skipped, so one malformed entry does not
                                // throw away the whole list.
                                _logger.Error(err);
                            }
                        }
                    }
                }
            }
            return employeeExtensions;
        }

        /// <summary>
        /// Gets the specified employee by identifier.
        /// </summary>
        /// <param name="employeeId">The employee identifier.</param>
        /// <param name="sessionTokenId">The sessiontoken or the DornenoKcs token.</param>
        /// <returns></returns>
        public static EmployeeDto GetEmployeeById(string employeeId, string sessionTokenId)
        {
            EmployeeDto employee = null;

            // One request at a time uses the shared client and its session header.
            lock (_webClientLock)
            try
            {
                IList<EmployeeDto> employees = null;
                // Set Userid, Integration ID and session if available
                WebClient.AddWebHeaderCollectionPart(sessionTokenId);

                // The employee id is put into the OData filter as it is, inside quotes, and is not
                // escaped. A quote inside the id changes the filter.
                string requestUrl = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}Employees?$filter=ID%20eq%20%27{employeeId}%27&callback=?";

                var data = WebClient.DownloadString(requestUrl);
                if (!string.IsNullOrEmpty(data))
                {
                    employees = JsonConvert.DeserializeObject<EmployeeDto[]>(data.TrimStart('?', '(').TrimEnd(')', ';'));
                }

                // Only the first matching employee is returned. Null means there was no data or no
                // match.
                if (employees != null && employees.Any())
                {
                    employee = employees[0];
                }
            }
            finally
            {
                // WebClient is the lazy property and never returns null, so this always disposes
                // the shared client, even when the download threw, and clears it.
                if (WebClient != null)
                {
                    WebClient.Dispose();
                    _webClient = null;
                }
            }
            return employee;
        }

        /// <summary>
        /// Gets the sessiontoken by identifier.
        /// </summary>
        /// <param name="sessionTokenId">The sessiontoken identifier.</param>
        /// <returns></returns>
        private static SessionToken GetSessionTokenById(string sessionTokenId)
        {
            SessionToken sessionToken = null;
            // Has no try/catch, so download or parse errors reach the caller, which is
            // GetLogOnUserBySessionId.
            using (var webClient = new KcsWebClient())
            {
                string requestUrl = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}SessionTokens?$filter=ID%20eq%20%27{Uri.EscapeDataString((sessionTokenId ?? string.Empty).Replace("'", "''"))}%27&callback=?";
                var data = webClient.DownloadString(requestUrl);

                if (!string.IsNullOrEmpty(data))
                {
                    var sessions = JsonConvert.DeserializeObject<SessionToken[]>(data.TrimStart('?', '(').TrimEnd(')', ';'));
                    if (sessions != null && sessions.Any())
                    {
                        sessionToken = sessions[0];
                    }
                }
            }

            return sessionToken;
        }

        /// <summary>
        /// Compares the extensions after considering all condition for comparison
        /// </summary>
        /// <param name="ext1">The extension 1.</param>
        /// <param name="ext2">The extension 2.</param>
        /// <returns></returns>
        public static bool CompareExtensions(string ext1, string ext2)
        {
            // Both sides are normalised first, so "0123" and "123" compare equal when the prefix
            // is "0" and prefixing is enabled.
            ext1 = PhoneHelper.RectifyExtension(ext1);
            ext2 = PhoneHelper.RectifyExtension(ext2);
            return string.Compare(ext1, ext2, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Rectify the extension to considering prefix
        /// </summary>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "<Pending>")]
        public static string RectifyExtension(string extension)
        {
            string rectifiedExtension = extension;

            if (PhoneHelper.ApplyPrefixDigit && !string.IsNullOrEmpty(extension)
                && extension.StartsWith(PhoneHelper.PrefixDigit, StringComparison.OrdinalIgnoreCase))
            {
                // Removes one leading prefix only. For example, with prefix "0", "00123" becomes
                // "0123". If PrefixDigit is empty, StartsWith is true and the extension is
                // returned unchanged.
                rectifiedExtension = extension.Substring(PhoneHelper.PrefixDigit.Length);
            }

            return rectifiedExtension;
        }

        /// <summary>
        /// Returns the phonestatusdto after applying readyness and freebusy status
        /// </summary>
        /// <param name="phoneStatusDtoList">The phonestatus DTO list.</param>
        /// <returns></returns>
        public static List<PhoneStatusDto> GetPhoneStatus(List<PhoneStatusDto> phoneStatusDtoList)
        {
            // A null or empty list comes back unchanged, without any database access.
            if (phoneStatusDtoList != null && phoneStatusDtoList.Any())
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                using (IPersistenceManager pm = persistenceManager.CachePersistenceManager())
                {
                    List<string> phoneExtensionList = phoneStatusDtoList.Select(p => p.Extension).ToList();
                    if (phoneExtensionList != null && phoneExtensionList.Any())
                    {
                        IQuery query = pm.Session.CreateQuery(
                            "select ps from Dorneno.Kcs.Phone.Entities.PhoneStatus ps " +
                            "where ps.Extension IN (:ExtensionList)");
                        // A timeout of -1 is set on the query, which is parameterised by the whole
                        // list of requested extensions.
                        query.SetTimeout(-1);
                        query.SetParameterList("ExtensionList", phoneExtensionList);
                        IList<PhoneStatus> foundstatusList = query.List<PhoneStatus>();
                        if (foundstatusList != null && foundstatusList.Any())
                        {
                            foreach (var psd in phoneStatusDtoList)
                            {
                                // Extension matching is exact and case-sensitive, and the dialling
                                // prefix is not removed here.
                                if (!string.IsNullOrWhiteSpace(psd.Extension) && foundstatusList.Any(x => x.Extension == psd.Extension))
                                {
                                    PhoneStatus foundPhoneStatus = foundstatusList.First(x => x.Extension == psd.Extension);
                                    // A status last changed before midnight today counts as stale.
                                    // It is deleted and reported as Free, so busy flags never
                                    // carry over to the next day.
                                    if (foundPhoneStatus.LastChangedDate < DateTime.Today)
                                    {
                                        // Deleted through the cache persistence manager. No
                                        // explicit flush or commit appears here.
                                        pm.Delete(foundPhoneStatus);
                                        psd.Status = PhoneStatusEnum.Free;
                                    }
                                    else
                                    {
                                        psd.Status = foundPhoneStatus.Status;
                                    }
                                }
                                else
                                {
                                    // Extensions with no stored row, or with a blank extension,
                                    // are reported as Free.
                                    psd.Status = PhoneStatusEnum.Free;
                                }
                            }
                        }
                        else
                        {
                            // No stored rows at all means every requested extension is Free.
                            foreach (var psd in phoneStatusDtoList)
                            {
                                psd.Status = PhoneStatusEnum.Free;
                            }
                        }
                    }
                }
            }

            return phoneStatusDtoList;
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
                // A null DTO or blank Id is only logged at debug level. Nothing is stored.
                if (extensionDto != null && !string.IsNullOrEmpty(extensionDto.Id))
                {
                    PhoneStatusDto phoneStatusDto = new PhoneStatusDto();
                    phoneStatusDto.Extension = extensionDto.Id;
                    phoneStatusDto.PhoneId = extensionDto.PhoneId;
                    // Busy maps to Busy and BusyAway maps to Away. Every other FreeBusyStatus
                    // value is stored as Free.
                    if (freeBusyStatus == FreeBusyStatus.Busy)
                    {
                        phoneStatusDto.Status = PhoneStatusEnum.Busy;
                    }
                    else if (freeBusyStatus == FreeBusyStatus.Away)
                    {
                        phoneStatusDto.Status = PhoneStatusEnum.Away;
                    }
                    else
                    {
                        phoneStatusDto.Status = PhoneStatusEnum.Free;
                    }

                    using (PersistenceManager persistenceManager = new PersistenceManager())
                    using (IPersistenceManager pm = persistenceManager.CachePersistenceManager())
                    {
                        PhoneStatus phoneStatus = null;

                        IQuery query = pm.Session.CreateQuery("select ps from Dorneno.Kcs.Phone.Entities.PhoneStatus ps where ps.Extension=:Extension");
                        query.SetTimeout(-1);
                        query.SetParameter("Extension", phoneStatusDto.Extension);
                        IList<PhoneStatus> statusList = query.List<PhoneStatus>();
                        // Updates the first row found for the extension, otherwise creates one.
                        // When a row is updated, only Status is changed and PhoneId is not.
                        if (statusList != null && statusList.Count > 0)
                        {
                            phoneStatus = statusList[0];
                            phoneStatus.Status = phoneStatusDto.Status;
                        }
                        else
                        {
                            phoneStatus = PhoneStatus.FromDto(phoneStatusDto);
                        }

                        // The timestamp is always refreshed. GetPhoneStatus relies on it to reset
                        // statuses that were not changed today.
                        phoneStatus.LastChangedDate = DateTime.Now;
                        pm.Save(phoneStatus);
                    }
                }
                else
                {
                    _logger.Debug("extension dto is null or extension dto id is null");
                }
            }
            catch (Exception err)
            {
                // Any failure is swallowed after logging, so the caller gets no sign that the
                // status was not stored.
                _logger.Error("Error saving phonestatus. Details: ");
                _logger.Error(err);
            }
        }

        /// <summary>
        /// Applies the prefix.
        /// </summary>
        /// <param name="targetNumber">The target number.</param>
        /// <returns></returns>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "<Pending>")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "<Pending>")]
        public static string ApplyPrefix(string targetNumber)
        {
            string result = targetNumber;

            try
            {
                if (!string.IsNullOrEmpty(targetNumber))
                {
                    // The outside-line prefix applies only to numbers of 10 or more characters.
                    // Shorter numbers are treated as internal extensions unless the
                    // information-number rule below matches.
                    if (PhoneHelper.ApplyPrefixDigit && targetNumber.Length >= 10)
                    {
                        // If application setting "APPLYPREFIXDIGITFORPHONE" is true then always the operation 0 will be add to the call. No exception handling will be applied.
                        if (targetNumber.StartsWith("+"))
                        {
                            // Every "+" is replaced by the "00" international access code. For
                            // example, with prefix "0", "+31201234567" becomes "00031201234567".
                            result = PhoneHelper.PrefixDigit + targetNumber.Replace("+", "00");
                        }
                        else
                        {
                            result = PhoneHelper.PrefixDigit + targetNumber;
                        }
                    }
                    else if (PhoneHelper.InformationNumberDigits > 0 && targetNumber.Length == InformationNumberDigits)
                    {
                        result = PhoneHelper.InformationNumberPrefixValue + targetNumber;
                    }
                }
            }
            catch (Exception exp)
            {
                // On any error the original number is returned unchanged.
                _logger.Error(exp);
            }

            return result;
        }

        /// <summary>
        /// Stores the monitor extension in a file to adjust AgentStatusManager if needed.
        /// Both ContactGatewayServer and CommandReceiver are storing the value in a file because IIS is not an X86 process.
        /// None of them when reading use UserContext, because the AgentStatusManager is created by ContactGatewayServer and by CommandReceiver it is retrived from UserContext.
        /// The value can be retrieved in a static context.
        /// </summary>
        /// <param name="fileData">The file data.</param>
        public static void WriteMonitorExtension(string fileData)
        {
            try
            {
                // The same file name is used by GetMonitorExtensionFromFile, so the two must be
                // kept in step.
                const string monitorExtensionFile = "MonitoredExtensionList.txt";

                // Use 'Resources' path that is used in docker setup.
                string baseDirectory = EnvironmentVariablesManager.IsContainerEnvironment.GetValueOrDefault() ? KCS_RESOURCE : AppDomain.CurrentDomain.BaseDirectory;

                _logger.DebugFormat("baseDirectory: {0}", baseDirectory);
                string fileName = System.IO.Path.Combine(baseDirectory, monitorExtensionFile);
                // Overwrites the whole file each time, so the last writer's data wins. A null
                // fileData writes an empty file.
                System.IO.File.WriteAllText(fileName, fileData);
                _logger.DebugFormat("Writing data: {0} in file: {1}", fileData, baseDirectory);
            }
            catch (Exception exp)
            {
                // Errors are only logged, so a failed write leaves the previous file content in
                // place.
                _logger.Error(exp);
            }
        }

        /// <summary>
        /// Try to retieve the monitor extension which was persisted in a file.
        /// Some commands coming from the application can only be executed by the monitoring agent 
        /// but they don't add the consultaiton call to the CCI because only unassigned calls can be added
        /// so to be able to execute these kind of commands the extension must be stored in a file otherwise 
        /// we are not able to get it from the CC. 
        /// </summary>
        /// <returns></returns>
        public static string GetMonitorExtensionFromFile()
        {
            const string monitorExtensionFile = "MonitoredExtensionList.txt";
            // Empty when the file is missing or cannot be read. Callers must treat empty as "no
            // monitored extension".
            string monitorExtension = string.Empty;

            try
            {
                // Use 'Resources' path that is used in docker setup.
                string baseDirectory = EnvironmentVariablesManager.IsContainerEnvironment.GetValueOrDefault() ? KCS_RESOURCE : AppDomain.CurrentDomain.BaseDirectory;

                _logger.DebugFormat("baseDirectory: {0}", baseDirectory);
                string fileName = System.IO.Path.Combine(baseDirectory, monitorExtensionFile);
                _logger.DebugFormat("fileName: {0}", fileName);
                if (System.IO.File.Exists(fileName))
                {
                    // Returns the raw file text, including any trailing whitespace or newline
                    // written by the other process.
                    monitorExtension = System.IO.File.ReadAllText(fileName);
                    _logger.DebugFormat("fileData: {0}", monitorExtension);
                }
            }
            catch (Exception exp)
            {
                _logger.Error(exp);
            }

            return monitorExtension;
        }
    }
}
