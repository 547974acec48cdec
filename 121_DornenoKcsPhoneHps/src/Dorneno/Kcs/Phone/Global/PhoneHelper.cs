/*
 * Supplies static helpers for the phone service. It looks up session tokens and employees from an
 * OData service whose replies come JSONP-wrapped, and it normalizes extensions and dialled numbers
 * using prefix settings from ApplicationSettings. It also stores and reads per-extension phone
 * status through NHibernate, and keeps the monitored-extension list in a text file.
 * GetLogOnUserBySessionId chains GetSessionTokenById into GetEmployeeById. GetEmployeeById is the
 * only method that uses the shared WebClient: it locks it, sets the session header on it, and
 * disposes it after each call. The prefix properties query ApplicationSettings on every access
 * rather than caching the value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Entities;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using DornenoAllowedHandlers = Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Phone.Global
{
    public static class PhoneHelper
    {
        #region Variable
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PhoneHelper));
        private static ApplicationSettings _AppSetting;
        // Monitored extension file name.
        private const string MONITOR_EXTENSION_FILE = "MonitoredExtensionList.txt";

        /// <summary>
        /// Gets the application settings.
        /// </summary>
        /// <value>
        /// The application settings.
        /// </value>
        private static ApplicationSettings AppSettings
        {
            // Created on first access and reused for every later setting lookup.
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
        /// Backing field for WebClient; it is null until first use and is reset to null by
        /// GetEmployeeById after each request.
        /// </summary>
        private static IWebClient _webClient;
        /// <summary>
        /// Held by GetEmployeeById for its whole request, so two of its calls do not share the
        /// client's session header or dispose the client under each other.
        /// </summary>
        private static readonly object _webClientLock = new object();

        #endregion Variable
        #region Properties

        public static bool ApplyPrefixDigit
        {
            get
            {
                // True only when the APPLYPREFIXDIGITFORPHONE setting equals "true" ignoring case;
                // a missing setting or any other text gives false.
                return string.Compare(AppSettings.GetApplicationSetting("APPLYPREFIXDIGITFORPHONE"), "true", StringComparison.OrdinalIgnoreCase) == 0;
            }
        }

        private static string PrefixDigit
        {
            get
            {
                // RectifyExtension strips this prefix and ApplyPrefix prepends it, and both do so
                // only when ApplyPrefixDigit is true.
                return AppSettings.GetApplicationSetting("PHONEPREFIXVALUE");
            }
        }


        /// <summary>
        /// Gets the configured number of digits of an information number.
        /// A number of exactly this length gets the information number prefix value.
        /// </summary>
        public static int InformationNumberDigits
        {
            get
            {
                // Stays 0 when the setting is missing, empty or not an integer, because TryParse
                // also yields 0 on failure; ApplyPrefix treats 0 as no information-number rule.
                int informationDigit = 0;
                string informationDigitString = AppSettings.GetApplicationSetting("INFORMATIONNUMBERDIGITS");
                if (!string.IsNullOrEmpty(informationDigitString))
                {
                    // Parsing the length of informational number
                    int.TryParse(informationDigitString, out informationDigit);
                }
                return informationDigit;
            }
        }

        private static string InformationNumberPrefixValue
        {
            get
            {
                // Text placed in front of a number whose length equals InformationNumberDigits.
                return AppSettings.GetApplicationSetting("INFORMATIONNUMBERPREFIXVALUE");
            }
        }

        /// <summary>
        /// Gets or sets the Web Client instance For Api.
        /// </summary> 
        public static IWebClient WebClient
        {
            get
            {
                // Lazily creates a KcsWebClient. A client assigned through the setter is used
                // until the next GetEmployeeById call disposes it and clears the field.
                if (_webClient == null)
                {
                    _webClient = new DornenoAllowedHandlers.KcsWebClient();
                }
                return _webClient;
            }
            set { _webClient = value; }
        }

        #endregion Properties

        #region Method

        /// <summary>
        /// gets the log on user.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns></returns>
        public static EmployeeDto GetLogOnUserBySessionId(string sessionId)
        {
            // Returned as an empty EmployeeDto when no session token matches. When a token matches
            // but GetEmployeeById finds no employee, the result becomes null instead.
            EmployeeDto loginUser = new EmployeeDto();

            SessionToken token = GetSessionTokenById(sessionId);
            if (token != null)
            {
                loginUser = GetEmployeeById(token.UserId, sessionId);
            }
            return loginUser;
        }

        public static List<ExtensionDto> GetAllEmployeeExtensions(List<string> monitoringAgentList)
        {
            List<ExtensionDto> extensionList = new List<ExtensionDto>();
            // A null or empty agent list returns an empty list without contacting the service.
            if (monitoringAgentList == null || !monitoringAgentList.Any())
            {
                return extensionList;
            }

            // Uses its own client with no session header, separate from the shared WebClient.
            // Download or parse failures here are not caught and reach the caller.
            using (KcsWebClient webClient = new KcsWebClient())
            {
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$select=EMAILADDRESS,EXTENSIONNUMBER&callback=?";
                string jsonData = webClient.DownloadString(url);

                if (!string.IsNullOrEmpty(jsonData))
                {
                    // Strips the JSONP wrapper that callback=? produces before parsing, e.g.
                    // ?([{...}]); becomes [{...}].
                    JArray jsonArray = JsonConvert.DeserializeObject<JArray>(jsonData.TrimStart('?', '(').TrimEnd(')', ';'));
                    if (jsonArray == null)
                    {
                        return extensionList;
                    }

                    // Keeps only employees with a non-empty email and extension whose extension
                    // appears in monitoringAgentList; List.Contains compares exactly and
                    // case-sensitively.
                    foreach (var item in jsonArray.Where(o => o["EMAILADDRESS"] != null && !string.IsNullOrEmpty(o["EMAILADDRESS"].ToString()) && o["EXTENSIONNUMBER"] != null && !string.IsNullOrEmpty(o["EXTENSIONNUMBER"].ToString()) && monitoringAgentList.Contains(o["EXTENSIONNUMBER"].ToString())).ToArray())
                    {
                        try
                        {
                            // Adds each extension only once. A later employee with the same
                            // extension, compared ignoring case, is skipped, so the first one in
                            // the response wins.
                            if (!extensionList.Exists(ext => string.Compare(ext.Id, item["EXTENSIONNUMBER"].ToString(), StringComparison.OrdinalIgnoreCase) == 0))
                                extensionList.Add(new ExtensionDto { LoginName = item["EMAILADDRESS"].ToString(), Id = item["EXTENSIONNUMBER"].ToString() });
                        }
                        catch (Exception ex)
                        {
                            // An item that fails is logged and skipped, and the rest of the list
                            // is still built.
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
        /// <param name="sessionTokenId">The session token id </param>
        /// <returns></returns>
        public static EmployeeDto GetEmployeeById(string employeeId, string sessionTokenId)
        {
            // return employeeDto
            EmployeeDto employeeDto = null;

            // One request at a time uses the shared client and its session header.
            lock (_webClientLock)
            try
            {

                IList<EmployeeDto> employees = null;

                //WebClient sets the headers of the WebRequest by passing the SessionTokenId
                WebClient.AddWebHeaderCollectionPart(sessionTokenId);

                // Builds the OData filter ID eq '<employeeId>' against the Employees set, with the
                // JSONP callback parameter.
                var url = String.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?",
                                        ApplicationSettings.EnvironmentVariable.ODataBaseURL, employeeId);

                var odataResponse = WebClient.DownloadString(url);

                if (!String.IsNullOrEmpty(odataResponse))
                {
                    // Uses the same JSONP unwrapping as the other lookups, deserializing the array
                    // straight into EmployeeDto objects.
                    var contactsObjArray = JsonConvert.DeserializeObject<EmployeeDto[]>(odataResponse.TrimStart('?', '(').TrimEnd(')', ';'));

                    if (contactsObjArray != null && contactsObjArray.Any())
                    {
                        employees = contactsObjArray;
                    }
                }

                if (employees != null && employees.Any())
                {
                    // Only the first match is returned; null is returned when the response is
                    // empty or has no rows.
                    employeeDto = employees.ElementAt(0);
                }
            }
            finally
            {
                // The shared client is disposed after every call and cleared, so the next call
                // creates a new one.
                if (WebClient != null)
                {
                    WebClient.Dispose();
                    _webClient = null;
                }
            }

            return employeeDto;
        }

        /// <summary>
        /// Gets the session token by id.
        /// </summary>
        /// <param name="sessionTokenId">The session token id.</param>
        /// <returns></returns>
        private static SessionToken GetSessionTokenById(string sessionTokenId)
        {

            SessionToken sessionTokenDto = null;
            using (KcsWebClient webClient = new KcsWebClient())
            {
                // Doubles single quotes so the id stays inside the OData string literal, then
                // percent-encodes it; a null id becomes an empty literal. For example, a'b becomes
                // a''b and then a%27%27b.
                var url = String.Format("{0}SessionTokens?$filter=ID%20eq%20%27{1}%27&callback=?",
                                        ApplicationSettings.EnvironmentVariable.ODataBaseURL, Uri.EscapeDataString((sessionTokenId ?? string.Empty).Replace("'", "''")));

                var jsonData = webClient.DownloadString(url);

                if (!String.IsNullOrEmpty(jsonData))
                {
                    var contactsObjArray = JsonConvert.DeserializeObject<SessionToken[]>(jsonData.TrimStart('?', '(').TrimEnd(')', ';'));

                    if (contactsObjArray != null && contactsObjArray.Any())
                    {
                        // Only the first matching token is used; null means none was found or the
                        // response was empty.
                        sessionTokenDto = contactsObjArray[0];
                    }
                }
            }

            return sessionTokenDto;
        }

        /// <summary>
        /// Equal when the two extensions match ignoring case after RectifyExtension removes the
        /// prefix from each. For example, with prefix 9 applied, 9123 and 123 compare equal.
        /// </summary>
        public static bool CompareExtensions(string ext1, string ext2)
        {
            ext1 = RectifyExtension(ext1);
            ext2 = RectifyExtension(ext2);

            return string.Compare(ext1, ext2, StringComparison.OrdinalIgnoreCase) == 0;
        }

        public static string RectifyExtension(string extension)
        {
            string rectifiedextension = extension;
            // Only a leading occurrence is removed. With ApplyPrefixDigit false or an empty input,
            // the extension is returned unchanged.
            if (ApplyPrefixDigit && !string.IsNullOrEmpty(extension) && extension.StartsWith(PrefixDigit, StringComparison.OrdinalIgnoreCase))
            {
                rectifiedextension = extension.Substring(PrefixDigit.Length);
            }
            return rectifiedextension;
        }

        /// <summary>
        /// Applies the defined prefix to the target number.
        /// </summary>
        /// <param name="targetNumber"></param>
        /// <returns></returns>
        public static string ApplyPrefix(string targetNumber)
        {
            // Defaults to the input. That is what is returned for null or empty input, for numbers
            // matching neither rule, and when an exception is logged.
            string targetPrefixedNumber = targetNumber;
            try
            {
                if (!string.IsNullOrEmpty(targetNumber))
                {
                    // Numbers of ten or more characters, counting any plus sign, get the phone
                    // prefix. This branch takes precedence, so such a number never gets the
                    // information prefix.
                    if (ApplyPrefixDigit && targetNumber.Length >= 10)
                    {
                        if (targetNumber.StartsWith("+"))
                        {
                            // Every plus sign is replaced by 00; for example, with prefix 0,
                            // +1234567890 becomes 0001234567890.
                            targetPrefixedNumber = PrefixDigit + targetNumber.Replace("+", "00");
                        }
                        else
                        {
                            targetPrefixedNumber = PrefixDigit + targetNumber;
                        }
                    }
                    else if (InformationNumberDigits > 0 && targetNumber.Length == InformationNumberDigits)
                    {
                        // Reached only when the phone-prefix rule did not apply. With
                        // InformationNumberDigits 4, the number 1234 gets
                        // InformationNumberPrefixValue in front, while 12345 is left as is.
                        targetPrefixedNumber = InformationNumberPrefixValue + targetNumber;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return targetPrefixedNumber;
        }

        public static void SendPhoneStatus(ExtensionDto extensionDto, FreeBusyStatus freeBusyStatus)
        {
            try
            {
                // A null DTO or one without an Id only logs a debug message and stores nothing.
                if (extensionDto != null && !string.IsNullOrEmpty(extensionDto.Id))
                {
                    PhoneStatusDto psd = new PhoneStatusDto();
                    psd.Extension = extensionDto.Id;
                    psd.PhoneId = extensionDto.PhoneId;

                    // Any FreeBusyStatus other than Busy or Free is stored as Unknown.
                    if (freeBusyStatus == FreeBusyStatus.Busy)
                    {
                        psd.Status = PhoneStatusEnum.Busy;
                    }
                    else if (freeBusyStatus == FreeBusyStatus.Free)
                    {
                        psd.Status = PhoneStatusEnum.Free;
                    }
                    else
                    {
                        psd.Status = PhoneStatusEnum.Unknown;
                    }

                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (IPersistenceManager mgr = pm.CachePersistenceManager())
                        {
                            PhoneStatus ps = null;
                            // Upsert keyed by extension. An existing row only has its Status
                            // changed, while a new row is built from the whole DTO, including
                            // PhoneId.
                            IQuery query = mgr.Session.CreateQuery("select ps from Dorneno.Kcs.Phone.Entities.PhoneStatus ps where ps.Extension=:Extension");
                            query.SetTimeout(-1);
                            query.SetParameter<string>("Extension", psd.Extension);
                            IList<PhoneStatus> phoneStatusResult = query.List<PhoneStatus>();

                            if (phoneStatusResult != null && phoneStatusResult.Count > 0)
                            {
                                // When several rows share the extension, only the first one
                                // returned is updated.
                                ps = phoneStatusResult[0];
                                ps.Status = psd.Status;
                            }
                            else
                            {
                                ps = PhoneStatus.FromDto(psd);
                            }

                            // Stamped with local time; GetPhoneStatus treats a row last changed
                            // before today as stale.
                            ps.LastChangedDate = DateTime.Now;
                            mgr.Save<PhoneStatus>(ps);
                        }
                    }
                }
                else
                {
                    _logger.Debug("extension dto is null or extension dto id is null");
                }
            }
            catch (Exception dalex)
            {
                // Any failure, including database errors, is logged and not rethrown, so callers
                // get no signal that the save failed.
                _logger.Error("Error saving phonestatus. Details: ");
                _logger.Error(dalex);
            }
        }

        public static List<PhoneStatusDto> GetPhoneStatus(List<PhoneStatusDto> phoneStatusDtoList)
        {
            // Fills Status on the given DTOs in place and returns the same list. A null or empty
            // list is returned untouched, with no query.
            if (phoneStatusDtoList != null && phoneStatusDtoList.Any())
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager mgr = pm.CachePersistenceManager())
                    {
                        List<string> extensions = phoneStatusDtoList.Select(p => p.Extension).ToList();

                        if (extensions != null && extensions.Any())
                        {
                            // One query fetches the rows for all requested extensions at once.
                            IQuery query = mgr.Session.CreateQuery("select ps from Dorneno.Kcs.Phone.Entities.PhoneStatus ps where ps.Extension IN (:ExtensionList)");

                            query.SetTimeout(-1);
                            query.SetParameterList("ExtensionList", extensions);
                            IList<PhoneStatus> phoneEntityList = query.List<PhoneStatus>();

                            if (phoneEntityList != null && phoneEntityList.Any())
                            {
                                foreach (PhoneStatusDto psd in phoneStatusDtoList)
                                {
                                    // Blank extensions and extensions without a row get Unknown.
                                    // Matching here is exact and case-sensitive, unlike
                                    // CompareExtensions.
                                    if (!string.IsNullOrWhiteSpace(psd.Extension) && phoneEntityList.Any(x => x.Extension == psd.Extension))
                                    {
                                        PhoneStatus ps = phoneEntityList.First(x => x.Extension == psd.Extension);
                                        // A row last changed before midnight today is deleted and
                                        // reported as Unknown, so a status set yesterday at 23:59
                                        // is not returned today.
                                        if (ps.LastChangedDate < DateTime.Today)
                                        {
                                            mgr.Delete<PhoneStatus>(ps);
                                            psd.Status = PhoneStatusEnum.Unknown;
                                        }
                                        else
                                        {
                                            psd.Status = ps.Status;
                                        }
                                    }
                                    else
                                    {
                                        psd.Status = PhoneStatusEnum.Unknown;
                                    }
                                }
                            }
                            else
                            {
                                // When no rows come back at all, every DTO is reported as Unknown.
                                foreach (PhoneStatusDto psd in phoneStatusDtoList)
                                {
                                    psd.Status = PhoneStatusEnum.Unknown;
                                }
                            }
                        }
                    }
                }
            }
            return phoneStatusDtoList;
        }

        /// <summary>
        /// To Write monitored extension data to file
        /// </summary>
        /// <param name="fileData">The file data</param>
        public static void WriteMonitorExtension(string fileData)
        {
            try
            {
                // In a container environment the file lives in a fixed resources directory,
                // otherwise in the application base directory; an unset IsContainerEnvironment
                // counts as false. GetMonitorExtensionFromFile makes the same choice, so the two
                // must stay in step.
                string baseDirectory = EnvironmentVariablesManager.IsContainerEnvironment.GetValueOrDefault() ? "C:\\JOINKLANTCONTACT\\RESOURCES\\" : AppDomain.CurrentDomain.BaseDirectory;
                _logger.DebugFormat("baseDirectory: {0}", baseDirectory);

                // Replaces the whole file content. Errors are logged and swallowed, so the caller
                // cannot tell whether the write happened.
                File.WriteAllText(Path.Combine(baseDirectory, MONITOR_EXTENSION_FILE), fileData);
                _logger.DebugFormat("Writing data: {0} in file: {1}", fileData, baseDirectory);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// To read monitored extension data from file
        /// </summary>
        /// <returns>file data</returns>
        public static string GetMonitorExtensionFromFile()
        {
            string fileData = string.Empty;
            try
            {
                string baseDirectory = EnvironmentVariablesManager.IsContainerEnvironment.GetValueOrDefault() ? "C:\\JOINKLANTCONTACT\\RESOURCES\\" : AppDomain.CurrentDomain.BaseDirectory;
                _logger.DebugFormat("baseDirectory: {0}", baseDirectory);
                string filename = Path.Combine(baseDirectory, MONITOR_EXTENSION_FILE);
                _logger.DebugFormat("fileName: {0}", filename);
                // A missing file, like a read error, yields an empty string.
                if (File.Exists(filename))
                {
                    fileData = File.ReadAllText(filename);
                    _logger.DebugFormat("fileData: {0}", fileData);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return fileData;
        }

        #endregion Method
    }
}
