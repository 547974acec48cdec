/*
 * Static helpers for task handling. One asks the authorization layer whether a message's user
 * holds the admin right on the task entity. The other finds an employee's department by querying
 * an OData Employees endpoint and reading the first result.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using System;

namespace Dorneno.Kcs.Tasks.VelviVia
{
    /// <summary>
    /// class contains all the static methods which can be used for executing common tasks
    /// </summary>
    public static class Global
    {
        #region User authorization for tasks
        /// <summary>
        /// To verify whether the user has rights to perform the operation for ALL_TASKS
        /// </summary>
        internal static bool IsUserAuthorizeForAllTasks(Message requestMessage)
        {
            bool hasRights = false;
            // The persistence managers and the authorization manager are disposed in reverse order
            // when the blocks exit, including when HasRight throws.
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager persistenceMgr = persistenceManager.NativePersistenceManager())
                {
                    using (AuthorizationManager authorizationManager = new AuthorizationManager(persistenceMgr, requestMessage.UICulture))
                    {
                        bool? isAuthorize = authorizationManager.HasRight(StringFunctions.ToString(EntityFqdn.Task), OperationType.Admin, requestMessage.UserId);
                        // HasRight can return null, which counts as no right, so only an explicit
                        // true grants access.
                        hasRights = isAuthorize.HasValue && isAuthorize.Value ? true : false;
                    }
                }
            }
            return hasRights;
        }
        #endregion User authorization for tasks

        internal static string GetDepartmentIdOfEmployee(string userId)
        {
            var departmentId= string.Empty;

            using (var downloader = new KcsWebClient())
            {
                // Single quotes are doubled for the OData string literal, then the result is
                // percent-encoded, so a'b becomes a%27%27b. A null userId stays null and formats
                // as nothing between the quotes.
                var escapedUserId = userId == null ? null : Uri.EscapeDataString(userId.Replace("'", "''"));
                // The %20 and %27 escapes spell the filter ID eq '...', and callback=? asks for a
                // JSONP-style wrapped response.
                var empoyeesQryString = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL, escapedUserId);

                var employeesString = downloader.DownloadString(empoyeesQryString);

                if (string.IsNullOrEmpty(employeesString)) return departmentId;

                // The trims strip that wrapper, so ?([{...}]); becomes [{...}]. TrimStart and
                // TrimEnd remove every leading or trailing occurrence of those characters, in any
                // order.
                var employee = JsonConvert.DeserializeObject<JArray>(employeesString.TrimStart(new char[] { '?', '(' }).TrimEnd(new[] { ')', ';' }));

                // An empty response or an empty array gives an empty department id. Otherwise only
                // the first employee's DepartmentId is used.
                if (employee == null || !employee.Any()) return departmentId;

                departmentId = ((JObject) employee[0])["DepartmentId"].ToString();
            }

            return departmentId;
        }
    }
}
