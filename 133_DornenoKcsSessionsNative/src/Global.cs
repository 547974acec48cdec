/*
 * Static helpers shared by the session handlers: a rights check, moving long email bodies out of
 * stored session JSON into text files and back, and lookups of employees, departments, locations
 * and mailbox names. The remote lookups request OData-style URLs ending in callback=?, and each
 * one strips leading '?' and '(' and trailing ')' and ';' from the response before parsing it as
 * JSON. The email cache keeps one file per session id under the web application's physical path:
 * the file is written on Create, read back on Search and deleted on Handle. Locations and mailbox
 * nice names are returned lowercased.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Users.Authorization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using Dorneno.Kcs.Sessions.Dtos;

namespace Dorneno.Kcs.Sessions.Native
{
    public class Global
    {
        /// <summary>
        /// Combined in this order under the web physical path to give the email body cache
        /// directory.
        /// </summary>
        private const string CachingFolder = "CachedData";
        private const string SessionContentFolder = "SessionContent";

        /// <summary>
        /// A null answer from the authorization check counts as no right, so the method returns
        /// true only for an explicit true.
        /// </summary>
        internal static bool HasRight(Message requestMessage, OperationType operation)
        {
            using (var aman = new AuthorizationManager())
            {
                bool? hasRight = aman.HasRight(StringFunctions.ToString(EntityFqdn.Session), operation,
                                        requestMessage.UserId);
                return hasRight.HasValue && hasRight.Value;
            }
        }

        /// <summary>
        /// if the email is in compose mode and the number of characters is more than 3500
        /// we want to store body in physical folder with button name
        /// this is to prevent body from getting into KCS SQL Server
        /// </summary>
        /// <param name="sessionDataJson"></param>
        /// <param name="sessionId"></param>
        /// <param name="sessionActivity"></param>
        /// <returns></returns>
        internal static string CheckIfEmailInSession(string sessionDataJson, string sessionId, SessionActivity sessionActivity)
        {
            // Returns the input unchanged unless all of these hold: DetailObject.Type is "Email",
            // UIObject.UIState is "1" or "2", and UIObject.UIObject exists. For example, on Create
            // a 5000-character Body is written to the session's .txt file and replaced with "",
            // while a Body of exactly 3500 characters stays inline because the test is greater
            // than 3500.
            if (!string.IsNullOrEmpty(sessionDataJson))
            {
                // The same wrapper stripping as the remote lookups, so session data saved in a
                // JSONP-wrapped form still parses.
                JObject o = JsonConvert.DeserializeObject<JObject>(sessionDataJson.TrimStart('?', '(').TrimEnd(')', ';'));
                if (o != null && o.Property("DetailObject") != null && o["DetailObject"] != null && o.Property("UIObject") != null && o["UIObject"] != null &&
                    o["DetailObject"].HasValues && o["UIObject"].HasValues && o["DetailObject"]["Type"] != null && String.Compare(o["DetailObject"]["Type"].ToString(), "Email") == 0 && o["UIObject"]["UIState"] != null)
                {
                    if (string.Compare(o["UIObject"]["UIState"].ToString(), "1") == 0 || String.Compare(o["UIObject"]["UIState"].ToString(), "2") == 0)
                    {
                        if (o["UIObject"]["UIObject"] != null)
                        {
                            string folderName = GetSessionCacheFolder();
                            // When no cache folder can be resolved the JSON is returned as is, so
                            // on Create a long body stays inline.
                            if (string.IsNullOrEmpty(folderName))
                                return sessionDataJson;
                            switch (sessionActivity)
                            {
                                case SessionActivity.Create:
                                    if (o["UIObject"]["UIObject"]["Body"] != null && o["UIObject"]["UIObject"]["Body"].ToString().Length > 3500)
                                    {
                                        string emailBody = o["UIObject"]["UIObject"]["Body"].ToString();
                                        File.WriteAllText(folderName + "\\" + sessionId + ".txt", emailBody);
                                        // The emptied body keeps the Type and UIState fields
                                        // intact, so a later Search call still passes the checks
                                        // above and can restore the body from the file.
                                        o["UIObject"]["UIObject"]["Body"] = "";
                                        sessionDataJson = JsonConvert.SerializeObject(o);
                                    }
                                    break;
                                case SessionActivity.Search:
                                    string fileToExists = folderName + "\\" + sessionId + ".txt";
                                    if (File.Exists(fileToExists))
                                    {
                                        // The whole file content replaces Body, and the JSON is
                                        // re-serialized; when no file exists the input is returned
                                        // untouched.
                                        o["UIObject"]["UIObject"]["Body"] = File.ReadAllText(fileToExists);
                                        sessionDataJson = JsonConvert.SerializeObject(o);
                                    }
                                    break;
                                case SessionActivity.Handle:
                                    // Handle only deletes the cached file; the JSON passed in is
                                    // returned unchanged.
                                    string fileToDelete = folderName + "\\" + sessionId + ".txt";
                                    if (File.Exists(fileToDelete))
                                        File.Delete(fileToDelete);
                                    break;
                            }
                        }
                    }
                }
            }
            return sessionDataJson;
        }

        /// <summary>
        /// gets the Session Cache Folder
        /// </summary>
        /// <returns></returns>
        internal static string GetSessionCacheFolder()
        {
            // Returns an empty string when the physical web path is empty; otherwise it returns,
            // for example, "<web path>\CachedData\SessionContent", creating the directory first if
            // it does not exist.
            string webConfigPath = StringFunctions.GetPhysicalPathForWeb();
            string sessionPath = "";
            if (!string.IsNullOrEmpty(webConfigPath))
            {
                sessionPath = Path.Combine(webConfigPath, CachingFolder);
                sessionPath = Path.Combine(sessionPath, SessionContentFolder);
                if (!Directory.Exists(sessionPath))
                    Directory.CreateDirectory(sessionPath);
            }
            return sessionPath;
        }

        /// <summary>
        /// gets URL from KCS Settings: KcsApplicationUrl
        /// </summary>
        /// <returns></returns>
        internal static string GetApplicationUrlFromSettings()
        {
            string kcsApplicationUrl;
            using (var appSettings = new ApplicationSettings())
            {

                // Returns whatever the application setting lookup gives for KcsApplicationUrl,
                // with no fallback.
                kcsApplicationUrl = appSettings.GetApplicationSetting("KcsApplicationUrl");
            }
            return kcsApplicationUrl;
        }

        /// <summary>
        /// sets the sessions location from the employee's location
        /// </summary>
        /// <param name="sessionEntityDto"></param>
        /// <param name="employeeDtoList"></param>
        internal static void SetLocation(ref SessionEntityDto sessionEntityDto, List<EmployeeDto> employeeDtoList)
        {
            // retrieve the current user's location
            if (employeeDtoList != null && employeeDtoList.Any() && !string.IsNullOrEmpty(sessionEntityDto.CurrentUserId))
            {
                // The location is left untouched when the list is empty, the current user id is
                // empty, or the first employee found with that id has no location; otherwise it is
                // stored lowercased. The DTO object is changed in place.
                var employeeId = sessionEntityDto.CurrentUserId;
                var emp = employeeDtoList.Find(e => e.Id == employeeId);
                if (emp != null && !string.IsNullOrEmpty(emp.Location))
                    sessionEntityDto.Location = emp.Location.ToLowerInvariant();
            }
        }

        /// <summary>
        /// retrieves the employee location by employee id
        /// </summary>
        /// <param name="currentUserId"></param>
        /// <param name="employeeDtoList"></param>
        /// <returns></returns>
        internal static string GetLocation(string currentUserId, List<EmployeeDto> employeeDtoList)
        {
            // Follows the same matching rules as SetLocation but returns the value instead, giving
            // an empty string when no location is found.
            string employeeLocation = string.Empty;
            // retrieve the current user's location
            if (employeeDtoList != null && employeeDtoList.Any() && !string.IsNullOrEmpty(currentUserId))
            {
                var emp = employeeDtoList.Find(e => e.Id == currentUserId);
                if (emp != null && !string.IsNullOrEmpty(emp.Location))
                    employeeLocation = emp.Location.ToLowerInvariant();
            }
            return employeeLocation;
        }

        /// <summary>
        /// retrieves the employees mailboxes from UsersSettings by userId
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        internal static List<string> GetMailboxesForUser(string userId)
        {
            // Reads the user's mailboxPreference setting. VALUE is split on '|', and only when
            // that gives at least two parts is the first part split on ';' into mailbox ids. For
            // example, "a@x;b@x|rest" gives ["a@x", "b@x"], while a VALUE with no '|' gives no ids
            // and so an empty result.
            JArray jarray = null;
            List<string> mailboxPreferenceIdList = new List<string>();
            List<string> mailboxNiceNames = new List<string>();

            using (var kcsWebClient = new KcsWebClient())
            {
                string urlString =
                       string.Format(
                            "{0}UsersSettings?$select=KEY,VALUE&$filter=USERID%20eq%20%27{1}%27and%20KEY%20eq%20%27mailboxPreference%27&callback=?",
                            ApplicationSettings.EnvironmentVariable.ODataBaseURL, userId);

                var result = kcsWebClient.DownloadString(urlString);

                if (!string.IsNullOrEmpty(result))
                {
                    jarray = JsonConvert.DeserializeObject<JArray>(result.TrimStart('?', '(').TrimEnd(')', ';'));
                }

                if (jarray != null && jarray.Count > 0)
                {
                    // Only the first returned row is used, even if several rows match the filter.
                    JObject jobject = (JObject)jarray[0];
                    if (jobject != null && jobject.Property("VALUE") != null)
                    {
                        var configFullString = jobject["VALUE"].ToString();
                        var data = configFullString.Split('|');
                        if (data.Length > 1)
                        {
                            mailboxPreferenceIdList = data[0].Split(';').ToList();
                        }
                    }
                }
                if (mailboxPreferenceIdList.Any())
                {
                    mailboxNiceNames = GetMailboxeNames(mailboxPreferenceIdList);
                }
            }
            return mailboxNiceNames;
        }

        /// <summary>
        /// retrieves the employees from department by departmentId
        /// </summary>
        /// <param name="departmentId"></param>
        /// <returns></returns>
        internal static List<string> GetEmployeeIdListFromDepartment(string departmentId)
        {
            var employeeIdList = new List<string>();
            using (var kcsWebClient = new KcsWebClient())
            {
                // The department id is URL-encoded before it is placed inside the quoted filter
                // value.
                departmentId = WebUtility.UrlEncode(departmentId);
                string urlString =
                       string.Format("{0}Employees?$filter=DEPARTMENTID%20eq%20%27{1}%27&callback=?",
                                        ApplicationSettings.EnvironmentVariable.ODataBaseURL, departmentId);
                var result = kcsWebClient.DownloadString(urlString);

                if (!string.IsNullOrEmpty(result))
                {
                    JArray jarray = JsonConvert.DeserializeObject<JArray>(result.TrimStart('?', '(').TrimEnd(')', ';'));
                    if (jarray != null && jarray.Any())
                    {
                        foreach (var jtoken in jarray)
                        {
                            // Each element's "Id" is collected in response order, and empty ids
                            // are skipped.
                            string employeeId = ((JObject)jtoken)["Id"].ToString();
                            if (!string.IsNullOrEmpty(employeeId))
                            {
                                employeeIdList.Add(employeeId);
                            }
                        }
                    }
                }
            }
            return employeeIdList;
        }

        /// <summary>
        /// retrieves the department Id of given employee
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="sessionTokenId"></param>
        /// <returns></returns>
        internal static string GetDepartmentIdOfEmployee(string userId, string sessionTokenId)
        {
            // Uses a plain WebClient with a sessionToken header set to the passed token. It
            // returns an empty string for an empty response or an empty array, and otherwise the
            // DepartmentId of the first employee returned.
            string department = string.Empty;
            using (var client = new WebClient())
            {
                client.Headers.Add("sessionToken", sessionTokenId);
                var critreria = $"%20eq%20%27{userId}%27";
                string urlString = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}Employees?$filter=ID{critreria}&callback=?";

                var result = client.DownloadString(urlString);

                if (string.IsNullOrEmpty(result))
                {
                    return department;
                }

                var jarray = JsonConvert.DeserializeObject<JArray>(result.TrimStart('?', '(').TrimEnd(')', ';'));
                if (jarray == null || !jarray.Any())
                {
                    return department;
                }
                department = ((JObject)jarray[0])["DepartmentId"].ToString();
            }
            return department;
        }

        /// <summary>
        /// retrieves the employee list from given employees department
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        internal static List<string> GetEmployeeIdsOfMyDepartment(Message message)
        {
            // Returns null, not an empty list, when the user's department cannot be found, so
            // callers must check for null.
            List<string> employeeIds = null;
            string department = GetDepartmentIdOfEmployee(message.UserId, message.SessionId);
            if (!string.IsNullOrEmpty(department))
            {
                employeeIds = GetEmployeeIdListFromDepartment(department);
            }
            return employeeIds;
        }

        /// <summary>
        /// gets the mailbox names from ExchangeWebservice XML configuration
        /// </summary>
        /// <param name="mailboxIds"></param>
        /// <returns></returns>
        private static List<string> GetMailboxeNames(List<string> mailboxIds)
        {
            var mailboxNicenamesList = new List<string>();
            // Mailbox names come from the MULTIPLEEMAILCONFIGURATION XML stored in the settings of
            // another handler's namespace; an empty list is returned when that setting is absent.
            Dictionary<string, string> settingsForHandler = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Email.EWS");

            if (settingsForHandler != null && settingsForHandler.Any() && settingsForHandler.ContainsKey("MULTIPLEEMAILCONFIGURATION"))
            {
                var configurationAsString = settingsForHandler["MULTIPLEEMAILCONFIGURATION"];
                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, the document resolves no external resources while
                // it loads.
                doc.XmlResolver = null;
                doc.LoadXml(configurationAsString);
                XmlNodeList mailboxesNodeList = doc.SelectNodes("//MAILBOX");
                if (mailboxesNodeList != null && mailboxesNodeList.Count > 0)
                {
                    // Results follow the XML node order. Login names are matched
                    // case-insensitively and the nice names are added lowercased; an id listed
                    // twice adds the same name twice.
                    foreach (XmlNode mailbox in mailboxesNodeList)
                    {
                        foreach (var emailId in mailboxIds)
                        {
                            if (mailbox.HasChildNodes && mailbox["MAILBOXLOGINNAME"] != null)
                            {
                                if (string.Compare(mailbox["MAILBOXLOGINNAME"].InnerText, emailId, StringComparison.OrdinalIgnoreCase) == 0 && mailbox["MAILBOXNICENAME"] != null)
                                    mailboxNicenamesList.Add(mailbox["MAILBOXNICENAME"].InnerText.ToLowerInvariant());
                            }
                        }
                    }
                }
            }
            return mailboxNicenamesList;
        }

        /// <summary>
        /// Retrieve all the employee from employee table
        /// </summary>
        /// <returns></returns>
        internal static List<EmployeeDto> GetAllEmployees()
        {
            var employees = new List<EmployeeDto>();
            using (KcsWebClient kcsWebClient = new KcsWebClient())
            {
                IList<EmployeeDto> employeeDtoList = null;
                // Only LOCATION and ID are selected, so the other fields of each returned
                // EmployeeDto keep their default values; an empty response gives an empty list.
                string urlString = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$select=LOCATION,ID&callback=?";

                var result = kcsWebClient.DownloadString(urlString);
                if (!string.IsNullOrEmpty(result))
                {
                    employeeDtoList = JsonConvert.DeserializeObject<EmployeeDto[]>(result.TrimStart('?', '(').TrimEnd(')', ';'));
                }
                if (employeeDtoList != null)
                {
                    employees = employeeDtoList.ToList();
                }
            }
            return employees;
        }
    }
}
