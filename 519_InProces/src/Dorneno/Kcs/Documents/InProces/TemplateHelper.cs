/*
 * Renders task and contact-moment DTOs into text with DotLiquid templates taken from
 * HandlerSettings, and looks up employee names through an OData endpoint. The static constructor
 * registers the public readable properties of the DTO types for templates and sets the naming
 * convention before any member of the class is used. Render parses a template string and renders
 * it against a Hash, and RenderTask and RenderContact place a single DTO under a fixed key. The
 * employee helpers download JSON from the OData base URL, strip wrapper characters and deserialize
 * EmployeeDto arrays.
 */
using DotLiquid;
using DotLiquid.NamingConventions;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Tasks.Dtos;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Documents.InProces
{
    public static class TemplateHelper
    {
        #region Static Constructor
        /// <summary>
        /// Runs once, before the first access to any TemplateHelper member, so the render methods
        /// can always read the registered DTO properties.
        /// </summary>
        static TemplateHelper()
        {
            #region Registering Types DotLiquid
            //Contact Service
            RegisterTemplateType<ContactMomentDto>();
            RegisterTemplateType<ContactHistoryDto>();
            RegisterTemplateType<ContactObjectDto>();
            
            //Task Service
            RegisterTemplateType<TaskDto>();
            RegisterTemplateType<CallbackNoteDto>();
            RegisterTemplateType<TaskHandlerDto>();
            RegisterTemplateType<TaskHistoryDto>();
            RegisterTemplateType<RelatedEntityDto>();
            RegisterTemplateType<TaskHandlerType>();
            #endregion

            //Convert Pascal case to CSharp case
            Template.NamingConvention = new CSharpNamingConvention();
        }
        #endregion

        #region DotLiquid Templates

        #region Registering Types
        /// <summary>
        /// Registers type in DotLiquid
        /// </summary>
        /// <typeparam name="T">Type of Object to be Registered</typeparam>
        public static void RegisterTemplateType<T>()
        {
            // Only the listed member names are exposed to templates, and any other member of the
            // type stays hidden.
            Template.RegisterSafeType(typeof(T), GetMemberNames<T>());
        }

        /// <summary>
        /// Gets the property names for object
        /// </summary>
        /// <typeparam name="T">Type of object</typeparam>
        /// <returns>A string array of property name in Public and Readonly</returns>
        public static string[] GetMemberNames<T>()
        {
            // Includes inherited and read-only public properties; write-only properties and those
            // whose getter is not public are skipped.
            return typeof(T).GetProperties()
                .Where(p => p.CanRead && p.GetMethod.IsPublic)
                .Select(p => p.Name)
                .ToArray();
        }
        #endregion

        #region Render Methods

        /// <summary>
        /// Renders the string of object
        /// </summary>
        /// <param name="rawTemplate">Raw Template</param>
        /// <param name="variables">Dynamic data</param>
        /// <returns>Template with params</returns>
        public static string Render(this string rawTemplate, Hash variables)
        {
            // The template is parsed again on every call, since no parsed template is kept.
            var template = Template.Parse(rawTemplate);
            return template.Render(variables);
        }

        /// <summary>
        /// Renders the task template object
        /// </summary>
        /// <param name="taskDto">TaskDto</param>
        /// <returns>Formatted string</returns>
        public static string RenderTask(TaskDto taskDto)
        {
            var hash = new Hash();
            // The task template must refer to the task under the key TaskDto.
            hash.Add("TaskDto", taskDto);
            return HandlerSettings.TaskTemplate.Render(hash);
        }

        public static string RenderContact(ContactMomentDto contactDto)
        {
            var hash = new Hash();
            // The contact template must use the key ContactDto, not the type name
            // ContactMomentDto.
            hash.Add("ContactDto", contactDto);
            return HandlerSettings.ContactHistoryTemplate.Render(hash);
        }
        #endregion

        #endregion

        #region Utilities Region
        internal static IList<EmployeeDto> GetAllEmployees()
        {
            // Stays null when the response is empty, so callers get null rather than an empty
            // list.
            IList<EmployeeDto> employeesBaseDto = null;
            using (var httpClient = new Core.Global.KcsWebClient())
            {
                // Only the PREFIX, SURNAME, FIRSTNAME and ID columns are requested.
                var requestUrl = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$select=PREFIX,SURNAME,FIRSTNAME,ID&callback=?";
                var authenticatedEmployeeResponse = httpClient.DownloadString(requestUrl);
                if (!string.IsNullOrEmpty(authenticatedEmployeeResponse))
                {
                    // Leading '?' and '(' and trailing ')' and ';' characters are removed before
                    // parsing, so a body of ?([...]); becomes [...].
                    employeesBaseDto = JsonConvert.DeserializeObject<EmployeeDto[]>(authenticatedEmployeeResponse.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                }
            }
            return employeesBaseDto;
        }

        internal static string GetEmployeeNameById(string id)
        {
            var name = string.Empty;
            using (var httpClient = new Core.Global.KcsWebClient())
            {
                // Single quotes are doubled to fit the quoted string in the filter, then the whole
                // id is URL-escaped, and a null id becomes an empty string. For example, O'Neil
                // becomes O''Neil and then O%27%27Neil.
                var escapedId = Uri.EscapeDataString((id ?? string.Empty).Replace("'", "''"));
                // After URL decoding, the filter reads ID eq 'id', with the escaped id between the
                // quotes.
                var requestUrl = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, escapedId);
                var authenticatedEmployeeResponse = httpClient.DownloadString(requestUrl);
                if (!string.IsNullOrEmpty(authenticatedEmployeeResponse))
                {
                    var employeeListBaseDto = JsonConvert.DeserializeObject<EmployeeDto[]>(authenticatedEmployeeResponse.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                    if (employeeListBaseDto != null && employeeListBaseDto.Any())
                    {
                        // Only the first match is used, and the name is the first name, a space
                        // and the surname; when nothing matches, the empty string from above is
                        // returned.
                        name = employeeListBaseDto[0].FirstName + " " + employeeListBaseDto[0].Surname;
                    }
                }
            }
            return name;
        }

        /// <summary>
        /// Searches an already fetched list instead of calling the endpoint, and returns null, not
        /// an empty string, when the list is null or empty or when no Id matches exactly, including
        /// case.
        /// </summary>
        internal static string GetEmployeeNameById(IList<EmployeeDto> employeeList, string id)
        {
            string employeeName = null;
            if (employeeList != null && employeeList.Any())
            {
                var employee = employeeList.Where(x => x.Id == id).FirstOrDefault();
                if (employee != null)
                {
                    employeeName = employee.FirstName + " " + employee.Surname;
                }
            }
            return employeeName;
        }
        #endregion
    }
}
