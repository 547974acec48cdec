/*
 * Runs the recurring employee skills refresh. On each CacheEmployeeRequest it fetches employee ids
 * and email addresses from the OData service and has NorreviaSkillsHelper attach skills from the
 * database. It then sends the enriched list out as a CacheEmployeeResponse of type Skills. Whether
 * that work succeeds, fails or finds no employees, Handle ends by deferring a new request to this
 * same endpoint, so the cycle repeats on the configured schedule.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Employees.Messages;
using log4net;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Employees.Norrevia
{
    public class CacheEmployeeSkillsHandler : IHandleMessages<CacheEmployeeRequest>
    {
        /// <summary>
        /// Only the two-argument constructor sets this. The helper builds its own SqlConnection
        /// from configuration before querying, so this value does not decide which database is
        /// read.
        /// </summary>
        private readonly IDbConnection _connection;
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }
        public CacheEmployeeSkillsHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheEmployeeSkillsHandler));
        }

        public CacheEmployeeSkillsHandler(IDbConnection connection, IBus bus)
        {
            _connection = connection;
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheEmployeeSkillsHandler));
        }

        private ILog _logger;

        public async Task Handle(CacheEmployeeRequest message)
        {
            try
            {
                // If the download returns an empty string, employees is null and Any throws
                // ArgumentNullException; the catch logs it and the next run is still deferred.
                var employees = GetAllEmployees();

                if (employees.Any())
                {
                    // The helper and its connection are disposed once the skills are set.
                    using (NorreviaSkillsHelper helper = new NorreviaSkillsHelper(_connection))
                    {
                        _logger.Debug("Dorneno.Kcs.Employees.Norrevia: Finding skills for " + employees.Count.ToString(CultureInfo.InvariantCulture) + " Employees");
                        // ToList copies the list but not the EmployeeDto objects, so the skills
                        // added here show up in the second ToList sent below.
                        helper.SetExpertiseOnly(employees.ToList());
                    }

                    await AldevikBus.Send(Bus, new CacheEmployeeResponse()
                    {
                        Employees = employees.ToList(),
                        CacheEmployeeDataType = CacheEmployeeDataType.Skills
                    });
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }

            // This sits outside the try so that a failed run still schedules the next one; the
            // delay is derived from the SCHEDULETIME setting by AppConfigManager.GetScheduleTime.
            await Bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheEmployeeRequest());
        }

        private IList<EmployeeDto> GetAllEmployees()
        {
            IList<EmployeeDto> employees = null;
            using (KcsWebClient client = new KcsWebClient())
            {
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$select=EMAILADDRESS,ID&callback=?";
                _logger.Debug("Url from GetAllEmployees " + url);

                var response = client.DownloadString(url);
                if (!string.IsNullOrEmpty(response))
                {
                    // With callback=? the service answers in a JSONP wrapper, and the trims strip
                    // it: ?([{...}]); becomes [{...}] before deserializing.
                    employees = JsonConvert.DeserializeObject<EmployeeDto[]>(response.TrimStart('?', '(').TrimEnd(')', ';'));
                }
            }

            return employees;
        }
    }
}
