/*
 * Refreshes a cache of employee details on a repeating schedule. Each run deletes previously
 * cached "_DELVE" picture files, loads the employee list and departments from the OData service,
 * then queries SharePoint or the Graph API (chosen by HandlerSettings.IntegrationType) for each
 * employee's details. Only the fields named in HandlerSettings.SyncFields are copied onto the
 * employee. The enriched employees are sent out in batches of CacheEmployeeResponse messages.
 * Every run ends by deferring a new CacheEmployeeRequest to this same endpoint, so one initial
 * request keeps the cycle going.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebus.Handlers;
using Rebus.Bus;
using log4net;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Employees.Messages;
using System.Threading.Tasks;
using System.IO;
using Newtonsoft.Json;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Employees.Delve
{
    public class CacheEmployeeDetailsHandler : IHandleMessages<CacheEmployeeRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus => _bus;
        public CacheEmployeeDetailsHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheEmployeeDetailsHandler));
        }

        /// <summary>
        /// Any exception from clearing pictures, fetching or sending is logged and swallowed here.
        /// The reschedule below sits outside the try block, so a failed run still queues the next
        /// one.
        /// </summary>
        public async Task Handle(CacheEmployeeRequest message)
        {
            try
            {
                RemoveCachedEmployeesPictures();
                var employeeDtoList = new List<EmployeeDto>();

                // Any IntegrationType other than SharePoint falls through to the Graph API path.
                if (HandlerSettings.IntegrationType == IntegrationType.SharePoint)
                {
                    employeeDtoList = FetchFromSharePoint();
                }
                else
                {
                    employeeDtoList = FetchFromGraphApi();
                }

                await SendResponse(employeeDtoList);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            // DeferLocal sends the new request to this endpoint's own input queue after the
            // configured delay, which is what makes the handler run periodically.
            await Bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheEmployeeRequest());
        }

        /// <summary>
        /// Returns an empty list when the helper fails to initialize or no employees are returned.
        /// Employees without an email address are skipped, and those for which the helper returns
        /// no detail are left out of the result rather than sent without details.
        /// </summary>
        private List<EmployeeDto> FetchFromSharePoint()
        {
            var employeeDtoList = new List<EmployeeDto>();

            // The helper is disposed when the loop ends, including when FetchEmployeeDetail throws
            // and the exception travels up to Handle.
            using (var helper = new SharePointHelper())
            {
                if (helper.Initialize())
                {
                    var employeeDtos = GetAllEmployees();

                    if (employeeDtos != null && employeeDtos.Any())
                    {
                        foreach (var emp in employeeDtos)
                        {
                            if (!string.IsNullOrEmpty(emp.EmailAddress))
                            {
                                _logger.Debug($"Fetching employee detail of {emp.Id}, {emp.EmailAddress}");
                                var employeeDetail = helper.FetchEmployeeDetail(emp.EmailAddress);

                                if (employeeDetail != null)
                                {
                                    SetEmployeeDetail(employeeDetail, emp);
                                    employeeDtoList.Add(emp);
                                }
                                else
                                {
                                    _logger.Debug($"No employee detail found for {emp.EmailAddress}");
                                }
                            }
                        }
                    }
                }
            }

            return employeeDtoList;
        }

        /// <summary>
        /// Follows the same steps as FetchFromSharePoint, with GraphApiHelper as the detail source.
        /// An empty list is returned on failed initialization or no employees.
        /// </summary>
        private List<EmployeeDto> FetchFromGraphApi()
        {
            var employeeDtoList = new List<EmployeeDto>();

            using (var helper = new GraphApiHelper())
            {
                if (helper.Initialize())
                {
                    var employeeDtos = GetAllEmployees();

                    if (employeeDtos != null && employeeDtos.Any())
                    {
                        foreach (var emp in employeeDtos)
                        {
                            if (!string.IsNullOrEmpty(emp.EmailAddress))
                            {
                                _logger.Debug($"Fetching employee detail of {emp.Id}, {emp.EmailAddress}");
                                var employeeDetail = helper.FetchEmployeeDetail(emp.EmailAddress);

                                if (employeeDetail != null)
                                {
                                    SetEmployeeDetail(employeeDetail, emp);
                                    employeeDtoList.Add(emp);
                                }
                                else
                                {
                                    _logger.Debug($"No employee detail found for {emp.EmailAddress}");
                                }
                            }
                        }
                    }
                }
            }

            return employeeDtoList;
        }

        /// <summary>
        /// Copies fields from the fetched detail onto emp only when SyncFields names them. Each
        /// field is tested by a case-insensitive substring check, so "skills,Department" enables
        /// both Skills and Department. The other fields keep the values from the OData list.
        /// </summary>
        private void SetEmployeeDetail(EmployeeDto employeeDetail, EmployeeDto emp)
        {
            if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("SKILLS"))
            {
                emp.Skills = employeeDetail.Skills;

                if (emp.Skills != null && emp.Skills.Any())
                {
                    // Removes skills that repeat a Name, keeping the first of each: skills named
                    // C#, SQL, C# become C#, SQL.
                    emp.Skills = emp.Skills.GroupBy(s => s.Name)
                        .Select(y => y.First()).ToList();
                }
            }

            if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("PICTUREDATA"))
            {
                emp.PictureData = employeeDetail.PictureData;
            }

            if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("WORKINGHOURS"))
            {
                emp.WorkingHours = employeeDetail.WorkingHours;
            }

            if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("DEPARTMENT"))
            {
                emp.Department = employeeDetail.Department;
            }

            if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("NOTE"))
            {
                emp.Note = employeeDetail.Note;
            }

            if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("MOBILENUMBER"))
            {
                emp.MobileNumber = employeeDetail.MobileNumber;
            }

            if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("PHONENUMBER"))
            {
                emp.PhoneNumber = employeeDetail.PhoneNumber;
            }

            if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("PROXY"))
            {
                emp.Proxy = employeeDetail.Proxy;
            }

            if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("DATEOFBIRTH"))
            {
                emp.DateOfBirth = employeeDetail.DateOfBirth;
            }
        }

        /// <summary>
        /// An empty or null list sends nothing. Otherwise each subset returned by Split with
        /// ResultPerResponse is sent as its own message, tagged with the Email data type.
        /// </summary>
        private async Task SendResponse(List<EmployeeDto> employeeDtoList)
        {

            if (employeeDtoList != null && employeeDtoList.Any())
            {
                var resultPerResponse = employeeDtoList.Split(HandlerSettings.ResultPerResponse);

                foreach (var empSubsetList in resultPerResponse)
                {
                    var employeeResponse = new CacheEmployeeResponse { Employees = empSubsetList, CacheEmployeeDataType = CacheEmployeeDataType.Email };
                    await AldevikBus.Send(Bus, employeeResponse);
                }
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when the response is empty or deserializes to no
        /// employees. Download errors are not caught here and reach Handle's catch block.
        /// </summary>
        private IList<EmployeeDto> GetAllEmployees()
        {
            IList<EmployeeDto>  employeesDtos=null;
            using (var client = new KcsWebClient())
            {
                // The callback=? query asks for a JSONP-style reply, so the body arrives wrapped
                // and is unwrapped below before parsing.
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees" + "?callback=?";
                _logger.Debug("Url from GetAllEmployees " + url);
                string response = client.DownloadString(url);

                if (!string.IsNullOrEmpty(response))
                {
                    // Strips the wrapper characters from both ends: a reply of ?([{"Id":"1"}]);
                    // becomes [{"Id":"1"}]. Only leading '?'/'(' and trailing ')'/';' characters
                    // are removed.
                    string json = response.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' });

                    employeesDtos = JsonConvert.DeserializeObject<EmployeeDto[]>(json);
                }

                if (employeesDtos == null || !employeesDtos.Any())
                {
                    return null;
                }

                // The same client is reused for the departments request before the using block
                // disposes it.
                employeesDtos = GetDepartments(client, employeesDtos);
            }

            return employeesDtos;
        }

        /// <summary>
        /// Attaches a DepartmentDto to each employee by matching DepartmentId against the
        /// department Id. Employees with a DepartmentId that matches no department get a null
        /// Department. Any failure is logged, and the employee list is returned as it stands, so a
        /// departments outage does not stop the run.
        /// </summary>
        private IList<EmployeeDto> GetDepartments(KcsWebClient client, IList<EmployeeDto> employeesDtos)
        {
            try
            {
                IList<DepartmentDto> departments = null;
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Departments" + "?callback=?";
                _logger.Debug("Url from GetDepartments " + url);
                string response = client.DownloadString(url);

                if (!string.IsNullOrEmpty(response))
                {
                    string json = response.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' });
                    departments = JsonConvert.DeserializeObject<DepartmentDto[]>(json);
                }

                if (departments == null || !departments.Any())
                {
                    return employeesDtos;
                }

                foreach (var employeeDto in employeesDtos)
                {
                    if (!string.IsNullOrEmpty(employeeDto.DepartmentId))
                    {
                        employeeDto.Department = departments.ToList().Find(dept => dept.Id == employeeDto.DepartmentId);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return employeesDtos;
        }

        /// <summary>
        /// Deletes only files whose names contain "_DELVE." in the configured picture cache folder.
        /// A missing or empty path is skipped. An error is logged without stopping the refresh, but
        /// files after the failing one stay in place.
        /// </summary>
        private void RemoveCachedEmployeesPictures()
        {
            try
            {
                string directoryPath = ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath;
                if (!string.IsNullOrEmpty(directoryPath) && Directory.Exists(directoryPath))
                {
                    var fileList = Directory.GetFiles(directoryPath, "*_DELVE.*");
                    foreach (var file in fileList)
                    {
                        File.Delete(file);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
