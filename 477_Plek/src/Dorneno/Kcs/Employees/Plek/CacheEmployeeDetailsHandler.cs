/*
 * Runs a recurring job that adds per-person details to the employee list and sends the result on
 * in batches. Each CacheEmployeeRequest clears cached picture files, initializes a PlekHelper,
 * downloads employees and departments from the OData service, and fetches a detail record for each
 * employee with an email address. Only the fields named in HandlerSettings.SyncFields are copied
 * onto each employee. The employees go out as Delta CacheEmployeeResponse messages of up to 20
 * each. However the run ends, the handler then defers a new CacheEmployeeRequest to itself, which
 * keeps the cycle going.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Employees.Messages;
using log4net;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Employees.Plek
{
    public class CacheEmployeeDetailsHandler : IHandleMessages<CacheEmployeeRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }

        public CacheEmployeeDetailsHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheEmployeeDetailsHandler));
        }

        public async Task Handle(CacheEmployeeRequest message)
        {
            try
            {
                // The helper is disposed when the run ends, even when an exception leaves the
                // block. Picture removal runs before Initialize, so old files are deleted even
                // when initialization fails and nothing is fetched.
                using (var plekHelper = new PlekHelper())
                {
                    RemoveCachedEmployeesPictures();
                    var initialized = plekHelper.Initialize();
                    if (initialized)
                    {
                        // GetAllEmployees has no exception handling of its own, so a failed
                        // download or parse ends the run in the catch below. It returns null when
                        // no employees came back, which skips the loop.
                        var employees = GetAllEmployees();

                        if (employees != null && employees.Any())
                        {
                            var resultList = new List<EmployeeDto>();
                            foreach (var employeeDto in employees)
                            {
                                // Employees without an email address are never looked up or sent.
                                // They still pass through the batch check below, which does
                                // nothing for them because the list did not grow.
                                if (!string.IsNullOrEmpty(employeeDto.EmailAddress))
                                {
                                    _logger.DebugFormat("Fetching employee detail of {0}, {1}", employeeDto.Id, employeeDto.EmailAddress);
                                    var employeeDetail = plekHelper.FetchEmployeeDetail(employeeDto.EmailAddress);
                                    if (employeeDetail != null)
                                    {
                                        // Each field test is a case-insensitive substring match on
                                        // the whole SyncFields string. For example, a setting of
                                        // "Skills,Picture" copies only Skills and PictureData and
                                        // leaves the other fields as downloaded.
                                        if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("SKILLS"))
                                        {
                                            employeeDto.Skills = employeeDetail.Skills;
                                            //To remove the duplicated skills
                                            if (employeeDto.Skills != null && employeeDto.Skills.Any())
                                            {
                                                // Keeps the first skill for each name, in the order
                                                // first seen; for example, names A, B, A become A,
                                                // B.
                                                employeeDto.Skills = employeeDto.Skills
                                                    .GroupBy(s => s.Name)
                                                    .Select(y => y.First()).ToList();
                                            }
                                        }
                                        if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("NOTE"))
                                        {
                                            employeeDto.Note = employeeDetail.Note;
                                        }
                                        if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("PROXY"))
                                        {
                                            employeeDto.Proxy = employeeDetail.Proxy;
                                        }
                                        if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("PICTURE"))
                                        {
                                            employeeDto.PictureData = employeeDetail.PictureData;
                                        }
                                        if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("WORKINGHOURS"))
                                        {
                                            employeeDto.WorkingHours = employeeDetail.WorkingHours;
                                        }
                                        // Only employees that have a detail record are queued; a
                                        // null detail leaves the employee out of this run's
                                        // output.
                                        resultList.Add(employeeDto);
                                    }
                                    else
                                    {
                                        _logger.DebugFormat("No employee detail found for {0}", employeeDto.EmailAddress);
                                    }
                                }

                                //Send cache data to cache in bulk
                                if (resultList.Count == 20)
                                {
                                    // Each batch is awaited before the list is replaced, so
                                    // batches go out one after another, and a send failure stops
                                    // the remaining employees.
                                    await SendResponse(resultList);
                                    resultList = new List<EmployeeDto>();
                                }
                            }

                            // Sends the remainder; for example, with 45 employees queued, two full
                            // batches of 20 went out in the loop and employees 41 to 45 go here.
                            if (resultList.Count > 0)
                            {
                                await SendResponse(resultList);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, so control still reaches the deferral below and the
                // next run is scheduled.
                _logger.Error(ex);
            }

            //Send this message to self after configured timespan
            await Bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheEmployeeRequest());
        }

        /// <summary>
        /// Wraps one batch of at most 20 employees in a CacheEmployeeResponse marked Delta and
        /// passes it, with this handler's bus, to the shared send helper.
        /// </summary>
        private async Task SendResponse(List<EmployeeDto> employeeDtoList)
        {
            var response = new CacheEmployeeResponse
            {
                Employees = employeeDtoList,
                CacheEmployeeDataType = CacheEmployeeDataType.Delta
            };

            await AldevikBus.Send(Bus, response);
        }

        /// <summary>
        /// This method returns all available employees in the system along with their metadata (such as email address, department, etc.)
        /// </summary>
        /// <returns>Returns list of employees on success<para/>
        /// Otherwise null.</returns>
        private IList<EmployeeDto> GetAllEmployees()
        {
            IList<EmployeeDto> employeeDtos = null;

            using (var client = new KcsWebClient())
            {
                // The reply is expected to be wrapped like ?([...]); and the trims below reduce it
                // to the bare array [...] before it is deserialized.
                var employeeUrl = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?callback=?";
                _logger.Debug("Url from GetAllEmployees " + employeeUrl);
                var employeeResponse = client.DownloadString(employeeUrl);
                if (!string.IsNullOrEmpty(employeeResponse))
                {
                    employeeDtos = JsonConvert.DeserializeObject<EmployeeDto[]>(
                        employeeResponse.TrimStart('?', '(').TrimEnd(')', ';'));
                }

                // An empty or missing reply returns null rather than an empty list, and the caller
                // treats null as nothing to do.
                if (employeeDtos == null || !employeeDtos.Any())
                {
                    return null;
                }

                // Departments are fetched with the same client before it is disposed.
                employeeDtos = GetDepartments(client, employeeDtos);
            }

            return employeeDtos;
        }

        private IList<EmployeeDto> GetDepartments(KcsWebClient client, IList<EmployeeDto> employeesDtos)
        {
            try
            {
                IList<DepartmentDto> departmentDtos = null;
                var employeeUrl = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Departments?callback=?";
                _logger.Debug("Url from GetDepartments " + employeeUrl);
                var employeeResponse = client.DownloadString(employeeUrl);
                if (!string.IsNullOrEmpty(employeeResponse))
                {
                    departmentDtos = JsonConvert.DeserializeObject<DepartmentDto[]>(
                        employeeResponse.TrimStart('?', '(').TrimEnd(')', ';'));
                }

                // Without departments, the employees are returned with Department left as
                // downloaded.
                if (departmentDtos == null || !departmentDtos.Any())
                {
                    return employeesDtos;
                }

                foreach (var employeeDto in employeesDtos)
                {
                    if (!string.IsNullOrEmpty(employeeDto.DepartmentId))
                    {
                        // Find yields null when no department has a matching Id, so an unknown
                        // DepartmentId sets Department to null. The department list is copied
                        // again for every employee.
                        employeeDto.Department = departmentDtos.ToList().Find(dept => dept.Id == employeeDto.DepartmentId);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and the employee list is still returned, with whatever
                // departments were assigned before the failure.
                _logger.Error("Error in GetDepartments : " + ex.Message + " and stacktrace : " + ex.StackTrace);
            }
            return employeesDtos;
        }

        private void RemoveCachedEmployeesPictures()
        {
            try
            {
                var employeeCachePath = ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath;
                if (!string.IsNullOrEmpty(employeeCachePath))
                {
                    if (Directory.Exists(employeeCachePath))
                    {
                        // Only files whose names contain _PLEK. are deleted, so other pictures in
                        // the folder stay. An unset or missing path skips the cleanup.
                        foreach (var file in Directory.GetFiles(employeeCachePath, "*_PLEK.*"))
                        {
                            File.Delete(file);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed delete is logged, and the run continues without the remaining
                // deletions.
                _logger.Error(ex.Message);
            }
        }
    }
}
