/*
 * Periodically gathers all employees from the OData service, links each one to its department,
 * adds phone, mobile, working hours and skills through AtimoHelper, and sends the result as a
 * CacheEmployeeResponse. Handle runs one cycle and then defers a new CacheEmployeeRequest to
 * itself, so the job repeats while the process runs; StartupClass sends the first request.
 * Failures during fetching or enrichment are logged and do not stop the next cycle from being
 * scheduled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebus.Handlers;
using log4net;
using System.Threading.Tasks;
using Dorneno.Kcs.Employees.Messages;
using Rebus.Bus;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Globalization;

//namespace for Atimo handler

namespace Dorneno.Kcs.Employees.Atimo
{
    public class CacheEmployeeHandler : IHandleMessages<CacheEmployeeRequest>
    {
        ILog _logger = null;
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        public CacheEmployeeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }



        public async Task Handle(CacheEmployeeRequest message)
        {
            try
            {
                var employees = GetAllEmployees();
                // GetAllEmployees returns null for an empty reply or an empty array, and in that
                // case nothing is sent for this cycle.
                if (employees != null && employees.Any())
                {

                    var atimoHelper = new AtimoHelper();
                    _logger.Debug("Dorneno.Kcs.Employees.Atimo: Finding Data for " + employees.Count.ToString(CultureInfo.InvariantCulture) + " Employees");
                    atimoHelper.SetAtimoData(employees.ToList());
                    await AldevikBus.Send(Bus, new CacheEmployeeResponse { Employees = employees.ToList(), CacheEmployeeDataType = Dtos.CacheEmployeeDataType.Native });
                }
            }
            catch (Exception exception)
            {
                // Errors from the download, the database query or the send are only logged, so the
                // message is not retried and the deferral below still runs.
                _logger.Error(exception);
            }
            //Defer itself
            await Bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheEmployeeRequest());
        }
        #region Private Methods
        private IList<EmployeeDto> GetAllEmployees()
        {
            IList<EmployeeDto> employeesDtos = null;
            using (KcsWebClient client = new KcsWebClient())
            {
                // The callback=? parameter asks for a JSONP-wrapped reply, which is unwrapped
                // before it is deserialized.
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?callback=?";
                _logger.Debug("Url from GetAllEmployees " + url);

                string jsonResult = client.DownloadString(url);
                if (!string.IsNullOrEmpty(jsonResult))
                {
                    // The JSONP wrapper is stripped by character set rather than by exact prefix:
                    // any leading ? or ( and any trailing ) or ; are removed, so ?([{...}]);
                    // becomes [{...}].
                    employeesDtos = JsonConvert.DeserializeObject<EmployeeDto[]>(jsonResult.TrimStart('?', '(').TrimEnd(')', ';'));
                }

                if (employeesDtos == null || !employeesDtos.Any())
                {
                    return null;
                }

                // Departments are fetched with the same client so each DTO can be linked.
                // GetDepartments catches its own errors, so this step never throws here.
                employeesDtos = GetDepartments(client, employeesDtos);
            }

            return employeesDtos;
        }

        private IList<EmployeeDto> GetDepartments(KcsWebClient client, IList<EmployeeDto> employeesDtos)
        {
            try
            {
                IList<DepartmentDto> departmentDtos = null;
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Departments?callback=?";
                _logger.Debug("Url from GetDepartments " + url);
                string jsonResult = client.DownloadString(url);
                if (!string.IsNullOrEmpty(jsonResult))
                {
                    departmentDtos = JsonConvert.DeserializeObject<DepartmentDto[]>(jsonResult.TrimStart('?', '(').TrimEnd(')', ';'));
                }

                if (departmentDtos == null || !departmentDtos.Any())
                {
                    return employeesDtos;
                }

                foreach (var employeeDto in employeesDtos)
                {
                    if (!string.IsNullOrEmpty(employeeDto.DepartmentId))
                    {
                        // Departments are matched by exact Id, and an employee whose DepartmentId
                        // has no match gets a null Department.
                        employeeDto.Department = departmentDtos.ToList().Find(dept => dept.Id == employeeDto.DepartmentId);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here is logged and the employees are returned as they are, possibly
                // with only some departments set.
                _logger.Error(ex);
            }
            return employeesDtos;
        }
        #endregion
    }
}
