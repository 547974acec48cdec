/*
 * Keeps a cached free/busy record for every employee that has an email address, marking each one
 * busy from the current quarter hour to the end of the day, then reschedules itself on the bus.
 * Handle reads all employee addresses and loads the records this namespace already owns through
 * Helper. It then creates or refreshes one record per address and saves each in its own
 * transaction. StartupClass sends the first request with CalledFromStartup set, and each later run
 * is one this handler defers to itself.
 */
using Castle.Core.Logging;
using Dorneno.Kcs.Availability.Entities;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Global;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;
using Newtonsoft.Json;
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Availability.Messages;

namespace Dorneno.Kcs.Availability.Cdr
{
    public class CacheUserAvailabilityHandler : IHandleMessages<CacheUserAvailabilityRequest>
    {
        private readonly IBus _bus;
        private static ILog _log;

        public CacheUserAvailabilityHandler(IBus bus)
        {
            _bus = bus;
            _log = LogManager.GetLogger(typeof(CacheUserAvailabilityHandler));
        }

        public async Task Handle(CacheUserAvailabilityRequest message)
        {
            try
            {
                using (var pm = new PersistenceManager())
                using (var persistanceManager = pm.CachePersistenceManager())
                {
                    // Only non-null addresses are fetched; each one is both the matching key and
                    // the start of a new record's Id.
                    var query = persistanceManager.Session.CreateQuery("select e.EmailAddress from Dorneno.Kcs.Employees.Entities.Employee e where e.EmailAddress is not null");
                    query.SetTimeout(-1);
                    IList<string> employeeIds = query.List<string>();

                    if (employeeIds != null && employeeIds.Count > 0)
                    {
                        List<AvailabilityCollection> notFailedAvailabilityList = Helper.GetAvailabilityCollectionList();

                        foreach (var empId in employeeIds)
                        {
                            // Existing records are matched on their lowercased
                            // EmployeeAvailabilityId, so a mixed-case address still finds the
                            // record created for it earlier.
                            var availabilityCollection = notFailedAvailabilityList.FirstOrDefault(a => a.EmployeeAvailabilityId == empId.ToLowerInvariant());

                            if (availabilityCollection == null)
                            {
                                var ac = new AvailabilityCollection
                                {
                                    Id = empId + "#" + this.GetType().Namespace.ToLowerInvariant(),
                                    EmployeeAvailabilityId = empId.ToLowerInvariant(),
                                    AvailabilityType = AvailabilityType.Users,
                                    AvailabilityJson = JsonConvert.SerializeObject(Helper.GetAvailabilityDtoList(Core.Global.FreeBusyStatus.Busy)),
                                    ObjectSource = this.GetType().Namespace
                                };
                                availabilityCollection = ac;
                            }
                            else if (!message.CalledFromStartup)
                            {
                                availabilityCollection.AvailabilityJson = JsonConvert.SerializeObject(Helper.GetAvailabilityDtoList(Core.Global.FreeBusyStatus.Busy));
                            }

                            Helper.SaveAvailabilityCollections(availabilityCollection);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }

            // The next run is deferred outside the try, so it is still scheduled when the database
            // work above threw and was logged; its request has CalledFromStartup false.
            await _bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheUserAvailabilityRequest());
        }

    }
}
