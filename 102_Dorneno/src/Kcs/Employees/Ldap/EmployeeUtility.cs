using System;
using System.Linq;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Employees.Ldap
{
    /// <summary>
    /// Looks up an employee already cached, by id, at the web api's OData service (as the cache
    /// handler reads the cached employees).
    /// </summary>
    internal static class EmployeeUtility
    {
        internal static EmployeeDto GetEmployeeById(string employeeId)
        {
            using (var webClient = new KcsWebClient())
            {
                var url = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL, Uri.EscapeDataString((employeeId ?? string.Empty).Replace("'", "''")));
                var response = webClient.DownloadString(url);
                if (string.IsNullOrEmpty(response))
                {
                    return null;
                }
                var employees = JsonConvert.DeserializeObject<EmployeeDto[]>(response.TrimStart('?', '(').TrimEnd(')', ';'));
                return employees == null ? null : employees.FirstOrDefault();
            }
        }
    }
}
