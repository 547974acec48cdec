using System;
using Rebus.Handlers;
using Dorneno.Kcs.Employees.Messages;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using Newtonsoft.Json;
using System.IO;
using Rebus.Bus;

namespace Dorneno.Kcs.Employees.Embrace
{
    /// <summary>
    /// Scheduled job: each run defers the next one, so a single request keeps the cycle going.
    /// </summary>
    public class CacheEmployeeDetailsHandler : IHandleMessages<CacheEmployeeRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }
        public CacheEmployeeDetailsHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheEmployeeDetailsHandler));
        }
        public async Task Handle(CacheEmployeeRequest message)
        {
            try
            {
                // A startup request only defers the first real run by the startup delay; it does
                // no work itself.
                if (message.CalledFromStartup)
                {
                    await Bus.DeferLocal(AppConfigManager.GetStartupTime(HandlerSettings.StartupTime), new CacheEmployeeRequest());
                    return;
                }

                EmbraceHelper helper = new EmbraceHelper();
                if (helper.Initialize())
                {
                    IList<EmployeeDto> employeeDtoList = GetAllEmployees();
                    if (employeeDtoList != null && employeeDtoList.Any())
                    {
                        List<EmployeeDto> partialEmployeeList = new List<EmployeeDto>();
                        foreach (EmployeeDto employeeDataDto in employeeDtoList)
                        {
                            // Employees without an email address are still published, only without
                            // intranet details.
                            if (!String.IsNullOrEmpty(employeeDataDto.EmailAddress))
                            {
                                _logger.Debug(string.Format("Fetching employee detail of {0}, {1}", employeeDataDto.Id, employeeDataDto.EmailAddress));
                                EmployeeDto employeeDto = helper.FetchEmployeeDetail(employeeDataDto.EmailAddress);
                                if (employeeDto != null)
                                {
                                    employeeDataDto.Skills = employeeDto.Skills;
                                    if (employeeDataDto.Skills != null && employeeDataDto.Skills.Any())
                                    {
                                        // Keeps the first skill for each name, dropping
                                        // duplicates.
                                        employeeDataDto.Skills = employeeDataDto.Skills.GroupBy(s => s.Name).Select(y => y.First()).ToList();
                                    }
                                    employeeDataDto.WorkingHours = employeeDto.WorkingHours;
                                    employeeDataDto.Proxy = employeeDto.Proxy;
                                }
                                else
                                {
                                    _logger.Debug(string.Format("No employee detail found for {0}", employeeDataDto.EmailAddress));
                                }
                            }
                            partialEmployeeList.Add(employeeDataDto);
                            // Batches of 20: 45 employees go out as 20, 20, then the remaining 5
                            // after the loop.
                            if (partialEmployeeList.Count == 20)
                            {
                                await SendResponse(partialEmployeeList);
                                partialEmployeeList = new List<EmployeeDto>();
                            }
                        }
                        if (partialEmployeeList.Count > 0)
                        {
                            await SendResponse(partialEmployeeList);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed so the next run below is always scheduled.
                _logger.Error(ex, null);
            }

            // Runs after every regular request, success or failure, which keeps the schedule
            // going.
            await Bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheEmployeeRequest());
        }

        private async Task SendResponse(List<EmployeeDto> employeeDtoList)
        {
            CacheEmployeeResponse response = new CacheEmployeeResponse()
            {
                Employees = employeeDtoList,
                CacheEmployeeDataType = CacheEmployeeDataType.CompleteCache
            };
            await AldevikBus.Send(Bus, response);
        }
        private IList<EmployeeDto> GetAllEmployees()
        {
            IList<EmployeeDto> employeeDtoList = null;
            using (KcsWebClient client = new KcsWebClient())
            {
                // The service returns JSONP; the wrapper is trimmed before the JSON is
                // deserialized.
                string employeeUrl = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?callback=?";
                _logger.Debug("Url from GetAllEmployees " + employeeUrl);
                string responseString = client.DownloadString(employeeUrl);
                if (!String.IsNullOrEmpty(responseString))
                {
                    // Trims leading '?' and '(' and trailing ')' and ';', e.g. "?([...]);" becomes
                    // "[...]".
                    employeeDtoList = JsonConvert.DeserializeObject<EmployeeDto[]>(responseString.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                }
                if (employeeDtoList == null || !employeeDtoList.Any())
                {
                    // Returns null for an empty list; the caller checks for this and skips
                    // publishing.
                    return null;
                }
                employeeDtoList = GetDepartments(client, employeeDtoList);
            }

            return employeeDtoList;
        }

        /// <summary>
        /// Fills Department on each employee in place; on any failure the employees are returned
        /// without departments.
        /// </summary>
        private IList<EmployeeDto> GetDepartments(KcsWebClient client, IList<EmployeeDto> employeesDtos)
        {
            try
            {
                IList<DepartmentDto> departmentDtoList = null;
                string departmentsUrl = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Departments?callback=?";
                _logger.Debug("Url from GetDepartments " + departmentsUrl);
                string responseString = client.DownloadString(departmentsUrl);
                if (!String.IsNullOrEmpty(responseString))
                {
                    departmentDtoList = JsonConvert.DeserializeObject<DepartmentDto[]>(responseString.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                }
                if (departmentDtoList == null || !departmentDtoList.Any())
                {
                    return employeesDtos;
                }
                foreach (EmployeeDto employeeDto in employeesDtos)
                {
                    if (!string.IsNullOrEmpty(employeeDto.DepartmentId))
                    {
                        // Find returns null when no department matches, leaving Department empty.
                        employeeDto.Department = departmentDtoList.ToList().Find(dept => dept.Id == employeeDto.DepartmentId);
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }

            return employeesDtos;
        }
    }
}
