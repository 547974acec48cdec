/*
 * Takes a cache availability response and stores each employee's availability collections through
 * one cache persistence session. Each DTO becomes an entity via EmployeeAvailability.FromDto, and
 * each of its collections gets a key built from the lowercased employee id and object source. Its
 * availability slots and agenda items are serialized to JSON, with two default quarter-hour slots
 * standing in when it has no availability. SaveAvailability gathers the collections inside the
 * persistence managers' using scopes, and SaveAvailabilityCollections writes them in a single
 * transaction, logging failures instead of rethrowing them.
 */
using Dorneno.Kcs.Availability.Entities;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Newtonsoft.Json;
using NHibernate;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Availability.Dtos;
using log4net;

namespace Dorneno.Prinolor.Availability.Coordinator
{
    using Availability = Dorneno.Kcs.Availability.Entities.Availability;

    /// <summary>
    /// CacheAvailabilityHandler
    /// </summary>
    public class CacheAvailabilityHandler : IHandleMessages<CacheAvailabilityResponse>
    {
        private static ILog _log;
        /// <summary>
        /// The logger is created once per process by the static constructor and shared by the
        /// static helpers.
        /// </summary>
        static CacheAvailabilityHandler()
        {
            _log = LogManager.GetLogger(typeof(CacheAvailabilityHandler));
        }
        /// <summary>
        /// Handle CacheAvailabilityResponse
        /// </summary>
        /// <param name="message">CacheAvailabilityResponse</param>
        /// <returns>Task</returns>
        public async Task Handle(CacheAvailabilityResponse message)
        {
            // The save is synchronous, so it runs on a thread-pool task that the handler awaits.
            await Task.Run(() =>
                          {
                              // A null message or an empty collection ends handling before any
                              // persistence session is opened.
                              if (message == null || !message.AvailabilityCollection.Any())
                              {
                                  return;
                              }

                              SaveAvailability(message.AvailabilityCollection);
                          }
                         );
        }
        private static void SaveAvailability(IReadOnlyCollection<EmployeeAvailabilityDto> employeeAvailabilityDto)
        {
            if (employeeAvailabilityDto == null || employeeAvailabilityDto.Count <= 0)
            {
                return;
            }
            var collectionToBeSaved = new List<AvailabilityCollection>();
            // The save call must stay inside both using blocks, because the cache manager and its
            // session are disposed when they close.
            using (var persistenceManager = new PersistenceManager())
            {
                using (var cachePersistenceManager = persistenceManager.CachePersistenceManager())
                {
                    foreach (var availabilityCollection in employeeAvailabilityDto)
                    {
                        // An employee whose conversion yields null or has no collections is
                        // skipped, and the remaining employees are still processed.
                        var empAvailability = EmployeeAvailability.FromDto(availabilityCollection);
                        if (empAvailability == null || empAvailability.AvailabilityCollection == null)
                        {
                            continue;
                        }

                        foreach (var importsAvailabilityCollection in empAvailability.AvailabilityCollection)
                        {
                            // Lowercasing gives one key per employee and source regardless of
                            // casing, for example employee "A1" with source "Src" gives "a1#src".
                            importsAvailabilityCollection.Id =
                                $"{empAvailability.EmployeeId.ToLowerInvariant()}#{importsAvailabilityCollection.ObjectSource.ToLowerInvariant()}";
                            importsAvailabilityCollection.EmployeeAvailabilityId = empAvailability.EmployeeId.ToLowerInvariant();

                            var availabilities = importsAvailabilityCollection.Availability;
                            var availabilityItems = importsAvailabilityCollection.AgendaItems;

                            if (availabilities != null && availabilities.Any())
                            {
                                 _log.Debug("Employee email : " + importsAvailabilityCollection.EmployeeAvailabilityId);
                                importsAvailabilityCollection.AvailabilityJson = JsonConvert.SerializeObject(availabilities);
                            }
                            else
                            {
                                // With no slots, the current and next quarter-hour are stored as
                                // NonAvailableApposition, so AvailabilityJson is never left unset.
                                importsAvailabilityCollection.AvailabilityJson = JsonConvert.SerializeObject(GetDefaultAvailabilitiesOfCurrentSlot());
                            }

                            // When there are no agenda items, AgendaItemsJson keeps the value the
                            // entity had after FromDto.
                            if (availabilityItems != null && availabilityItems.Any())
                            {
                                importsAvailabilityCollection.AgendaItemsJson = JsonConvert.SerializeObject(availabilityItems);
                            }

                            collectionToBeSaved.Add(importsAvailabilityCollection);
                        }
                    }

                    if (collectionToBeSaved.Any())
                    {
                        SaveAvailabilityCollections(collectionToBeSaved, cachePersistenceManager);
                    }
                }
            }
        }

        private static void SaveAvailabilityCollections(List<AvailabilityCollection> collectionToBeSaved,
            IPersistenceManager cachePersistenceManager)
        {
            try
            {
                // All collections share one transaction, so the commit covers every entity that
                // SaveOrUpdate accepted.
                using (var transaction = cachePersistenceManager.Session.BeginTransaction())
                {
                    foreach (var collection in collectionToBeSaved)
                    {
                        // A failing entity is logged and skipped, the loop goes on and the commit
                        // still runs for the others.
                        try
                        {
                            cachePersistenceManager.Session.SaveOrUpdate(collection);
                        }
                        catch (Exception e)
                        {
                            _log.Error(e);
                        }
                    }
                    transaction.Commit();
                    cachePersistenceManager.Session.Flush();
                    // Clearing after the flush detaches the saved entities, so the session keeps
                    // no state from this message.
                    cachePersistenceManager.Session.Clear();
                }
            }
            catch (Exception e)
            {
                // Errors from starting or committing the transaction are logged and not rethrown,
                // so the handler returns normally.
                _log.Error(e);
            }
        }


        private static List<Availability> GetDefaultAvailabilitiesOfCurrentSlot()
        {
            // RoundUp moves the time to the next quarter-hour boundary, and subtracting 15 minutes
            // gives the start of the current slot. For example, 10:07 rounds to 10:15, giving
            // slots 10:00–10:15 and 10:15–10:30. Exactly 10:00 is unchanged, giving 09:45–10:00
            // and 10:00–10:15.
            DateTime roundupTimeUp = RoundUp(DateTime.Now, TimeSpan.FromMinutes(15));
            var startTime = roundupTimeUp.AddMinutes(-15);
            var endTime = startTime.AddMinutes(15);

            return new List<Availability>
            {
                new Availability
                {
                    StartDate = startTime,
                    EndDate = endTime,
                    FreeBusyStatus = FreeBusyStatus.NonAvailableApposition
                },
                new Availability
                {
                    StartDate = startTime.AddMinutes(15),
                    EndDate = endTime.AddMinutes(15),
                    FreeBusyStatus = FreeBusyStatus.NonAvailableApposition
                }
            };
        }

        private static DateTime RoundUp(DateTime dt, TimeSpan d)
        {
            // Adding one tick less than the interval before integer division rounds up rather than
            // down. A value already on a boundary stays unchanged. The result is built from raw
            // ticks, so its DateTimeKind is Unspecified.
            return new DateTime((dt.Ticks + d.Ticks - 1) / d.Ticks * d.Ticks);
        }
    }
}
