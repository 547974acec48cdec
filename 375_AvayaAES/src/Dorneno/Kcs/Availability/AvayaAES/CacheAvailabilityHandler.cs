/*
 * Publishes a presence timeline of 15-minute slots covering the next day for one employee, in
 * answer to a cache availability request. Handle first calls IsEmployeeStatusChanged, which
 * fetches the employee's cached availability collection over OData through
 * GetAvailabilityCollectionByEmail and deserializes its JSON slots. Handle builds the slots and
 * sends a CacheAvailabilityResponse on the bus only when no cached slot covering the current time
 * already has the requested status. A failed lookup yields null, which counts as a change, so the
 * response is still sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Newtonsoft.Json;
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Availability.Entities;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Configuration;
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using Dorneno.Kcs.Core.Global;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Availability.AvayaAES
{
    public class CacheAvailabilityHandler:IHandleMessages<CacheAvailabilityRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public IBus Bus
        {
            get { return _bus; }
        }

        public CacheAvailabilityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheAvailabilityHandler));
        }

        public async Task Handle(CacheAvailabilityRequest message)
        {
            var availabilityInterval = 15;
            DateTime startDate = DateTime.Now;
            DateTime endDate = DateTime.Now.Add(TimeSpan.FromDays(1));
            // !Note:  Avaya AES returns value in Local time

            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond, DateTimeKind.Local);
            // Both bounds are rebuilt field by field with Local kind, which drops ticks below a
            // millisecond; the end is one day after the current moment.
            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, endDate.Hour, endDate.Minute, endDate.Second, endDate.Millisecond, DateTimeKind.Local);

            var availabilities = new List<AvailabilityDto>();
            
            TimeSpan SpanDays = endDate - startDate;
            int totalDays = SpanDays.Days;
            // endDate comes from a later clock read than startDate, so the span is at least one
            // day and Days is 1; with a 15-minute interval that gives (60 / 15) * (24 * 1) = 96
            // slots.
            int maxSteps = (60 / availabilityInterval) * (24 * totalDays);
            
            // Nothing is sent when the cache already shows the requested status for the current
            // time.
            if (!IsEmployeeStatusChanged(message.EmailAddress, startDate, message.AvailabilityStatus))
            {
                return;
            }
            
            for (int i = 0; i < maxSteps; i++)
            {
                // Slots are contiguous: step 0 covers start to start+15 min, step 1 covers
                // start+15 to start+30, and step 95 ends exactly one day after start; every slot
                // carries the requested status.
                DateTime currentStartDate= startDate.Add(TimeSpan.FromMinutes(i*availabilityInterval));
                DateTime currentEndDate = currentStartDate.AddMinutes(availabilityInterval);

                var availability = new AvailabilityDto()
                {
                    StartDate = currentStartDate,
                    EndDate = currentEndDate ,
                    FreeBusyStatus = message.AvailabilityStatus
                };

                availabilities.Add(availability);
            }

            var availabilityData = new EmployeeAvailabilityDto()
            {
                Id = message.EmailAddress,
                EmployeeId = message.EmailAddress,
                AvailabilityCollection = new List<AvailabilityCollectionDto>()
                {
                    new AvailabilityCollectionDto()
                    {
                        // The namespace stored in ObjectSource is the same string that
                        // GetAvailabilityCollectionByEmail appends after '#' to form the id it
                        // matches.
                        AvailabilityType = AvailabilityType.Presence,
                        Availability = availabilities,
                        ObjectSource = GetType().Namespace
                    }
                }
            };

            await AldevikBus.Send(Bus, new CacheAvailabilityResponse()
            {
                AvailabilityCollection = new List<EmployeeAvailabilityDto>()
                {
                    availabilityData
                }
            });
        }

        /// <summary>
        /// Returns false only when a cached slot contains startTime, with both ends inclusive, and
        /// has the same status as presenceStatus; a missing collection, an empty slot list or no
        /// matching slot returns true.
        /// </summary>
        private bool IsEmployeeStatusChanged(string userEmail, DateTime startTime, FreeBusyStatus presenceStatus)
        {
            var availabilityCollectionByEmail = GetAvailabilityCollectionByEmail(userEmail);
            if (availabilityCollectionByEmail == null)
            {
                return true;
            }

            var availabilities = JsonConvert.DeserializeObject<Entities.Availability[]>(availabilityCollectionByEmail.AvailabilityJson);
            
            if (availabilities == null || !availabilities.Any())
            {
                return true;
            }

            // check for Availabilty Start data is earlier than the start date of the current steady Availabilty
            // and end date  is grater than the end date of the current Availabilty
            foreach (Entities.Availability availability in availabilities)
            {
                if(startTime >= availability.StartDate && startTime <= availability.EndDate)
                {
                    if (availability.FreeBusyStatus == presenceStatus)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        
        private AvailabilityCollection GetAvailabilityCollectionByEmail(string emailAddress)
        {
            try
            {
                IList<AvailabilityCollection> availabilityCollection = null;
                using (var webClient = new KcsWebClient())
                {
                    var id = emailAddress + "#" + this.GetType().Namespace;
                    // Lower-casing the email and doubling its single quotes makes it a valid OData
                    // string literal, and URL-escaping keeps characters such as '+' intact; %20
                    // and %27 in the template are an encoded space and quote.
                    var filterValue = Uri.EscapeDataString(emailAddress.ToLowerInvariant().Replace("'", "''"));
                    var urlRequest = $"{EnvironmentVariable.ODataBaseURL}AvailabilitiesCollection?$filter=EMPLOYEEAVAILABILITYID%20eq%20%27{filterValue}%27&callback=?";
                    _logger.Debug($"Url from GetAvailabilityByEmail {urlRequest}");
                    var availabilityCollectionResult = webClient.DownloadString(urlRequest);
                    // The callback=? parameter makes the reply JSONP-wrapped; stripping the
                    // wrapper and the brackets detects an empty result such as '?([]);', while the
                    // deserialized text keeps the brackets so that it parses as an array.
                    if (!string.IsNullOrEmpty(availabilityCollectionResult.TrimStart('?', '(', '[').TrimEnd(']', ')', ';')))
                    {
                        availabilityCollection =
                            JsonConvert.DeserializeObject<AvailabilityCollection[]>(availabilityCollectionResult.TrimStart('?', '(').TrimEnd(')', ';'));
                    }

                    if (availabilityCollection == null || !availabilityCollection.Any())
                    {
                        return null;
                    }

                    foreach (var availability in availabilityCollection)
                    {
                        // The filter matches on the email alone, so each entry is also checked
                        // against the full email#namespace id, ignoring case.
                        if (availability != null && string.Compare(availability.Id, id, StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            return availability;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including network or JSON errors, is logged and returned as null,
                // which the caller treats as a status change.
                _logger.Error(ex);
            }
            return null;
        }

  }
}
