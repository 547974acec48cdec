/*
 * Wraps the cache-database access shared by both handlers and builds the day-long availability
 * data they store. Every lookup and save opens its own PersistenceManager and cache session, then
 * catches and logs its own exceptions, so callers get null, an empty list or nothing instead of an
 * exception. GetAvailabilityDtoList produces today's 96 quarter-hour slots, which the handlers
 * serialize into AvailabilityJson before calling SaveAvailabilityCollections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Core.Global;
using log4net;
using Dorneno.Kcs.Availability.Entities;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Interfaces.Repository;

namespace Dorneno.Kcs.Availability.Cdr
{
    public class Helper
    {
        private static ILog _logger;

        /// <summary>
        /// Helpher class Intialization
        /// </summary>
        static Helper()
        {
            _logger = LogManager.GetLogger(typeof(Helper));
        }

        public static AvailabilityCollection GetAvailabilityCollectionByEmail(string emailAddress)
        {
            AvailabilityCollection availabilityCollection = null;

            try
            {
                using (var pm = new Dorneno.Kcs.Core.Repository.PersistenceManager())
                using (var persistanceManager = pm.CachePersistenceManager())
                {
                    // The Id is the address joined to this namespace with '#', with the namespace
                    // left in its original case; the caller supplies the address already
                    // lowercased.
                    string @availabilityCollectionId = emailAddress + "#" + typeof(Helper).Namespace;

                    var query = persistanceManager.Session.CreateQuery("select t from Dorneno.Kcs.Availability.Entities.AvailabilityCollection t where t.Id=:AvailabilityCollectionId");
                    query.SetParameter("AvailabilityCollectionId", availabilityCollectionId);
                    query.SetTimeout(-1);
                    IList<AvailabilityCollection> resultList = query.List<AvailabilityCollection>();

                    // No match returns null, which UpdateAvailabilityStatusHandler takes as the
                    // signal to create a new record.
                    if (resultList == null || !resultList.Any())
                        return null;

                    availabilityCollection = resultList.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return availabilityCollection;
        }

        public static List<AvailabilityCollection> GetAvailabilityCollectionList()
        {
            List<AvailabilityCollection> availabilityCollectionList = new List<AvailabilityCollection>();

            try
            {
                using (var pm = new Dorneno.Kcs.Core.Repository.PersistenceManager())
                using (var persistanceManager = pm.CachePersistenceManager())
                {
                    // Only records whose ObjectSource equals this namespace are loaded; both
                    // handlers set ObjectSource to this same namespace, so every record they
                    // create is included.
                    var query = persistanceManager.Session.CreateQuery("select t from Dorneno.Kcs.Availability.Entities.AvailabilityCollection t where t.ObjectSource=:ObjectSource");
                    query.SetParameter("ObjectSource", typeof(Helper).Namespace);
                    query.SetTimeout(-1);
                    availabilityCollectionList = query.List<AvailabilityCollection>().ToList();
                }
            }
            catch (Exception ex)
            {
                // On failure the empty list created above is returned, so
                // CacheUserAvailabilityHandler sees no existing records for that run.
                _logger.Error(ex);
            }

            return availabilityCollectionList;
        }

        public static List<AvailabilityDto> GetAvailabilityDtoList(FreeBusyStatus status)
        {
            List<AvailabilityDto> availability = new List<AvailabilityDto>();

            int interval = 15;

            // Slots cover the local calendar day of this moment, from midnight to midnight.
            DateTime time = DateTime.Now;

            DateTime startDateTime = StartOfDay(time);
            DateTime endDateTime = EndOfDay(time);

            // StartOfDay and EndOfDay return DateTimeKind.Unspecified; rebuilding them as Local
            // lets Json.NET write the slots with the local offset, and rebuilding time drops its
            // sub-millisecond ticks.
            startDateTime = new DateTime(startDateTime.Year, startDateTime.Month, startDateTime.Day, startDateTime.Hour, startDateTime.Minute, startDateTime.Second, startDateTime.Millisecond, DateTimeKind.Local);
            endDateTime = new DateTime(endDateTime.Year, endDateTime.Month, endDateTime.Day, endDateTime.Hour, endDateTime.Minute, endDateTime.Second, endDateTime.Millisecond, DateTimeKind.Local);
            time = new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second, time.Millisecond, DateTimeKind.Local);

            // 60 / 15 = 4 slots an hour, times 24 gives 96 slots; the last one runs from 23:45 to
            // the next midnight.
            int totalInterval = (60 / interval) * 24;

            for (var i = 0; i < totalInterval; i++)
            {
                DateTime begin = startDateTime.Add(TimeSpan.FromMinutes(i * interval));
                DateTime end = begin.AddMinutes(interval);

                // A slot takes the requested status when now is at or before its end, and Free
                // otherwise. At 10:07, the 40 slots ending 00:15 through 10:00 are Free, and the
                // 56 slots from 10:00–10:15 onward get the status.
                AvailabilityDto available = new AvailabilityDto
                {
                    StartDate = begin,
                    EndDate = end,
                    FreeBusyStatus = time <= end ? status : Core.Global.FreeBusyStatus.Free
                };

                availability.Add(available);
            }

            return availability;
        }

        public static void SaveAvailabilityCollections(AvailabilityCollection collectionToBeSaved)
        {
            try
            {
                using (var pm = new Dorneno.Kcs.Core.Repository.PersistenceManager())
                using (var persistanceManager = pm.CachePersistenceManager())
                using (var transaction = persistanceManager.Session.BeginTransaction())
                {
                    // SaveOrUpdate inserts or updates by the record's Id, in a transaction
                    // committed on each call; a failure is logged and not reported to the caller.
                    persistanceManager.Session.SaveOrUpdate(collectionToBeSaved);
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// End date of the day
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private static DateTime EndOfDay(DateTime date)
        {
            return new DateTime(date.Year, date.Month, date.Day, 23, 59, 59, 999);
        }

        /// <summary>
        /// Start Date of the day
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private static DateTime StartOfDay(DateTime date)
        {
            return new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, 0);
        }
    }
}
