/*
 * Loads unsuccessful attempts within a date range, tags each with its user's department, location
 * and local groups, and ranks the object details by how often they occur.
 * InitUnsuccessfulAttemptsList fills cachedUnsuccessfulAttemptsDtoList from the query and the
 * constructor's filters. The two Get methods only group and rank that cache through GroupByCount,
 * so they return empty lists until a load has produced rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Entities;
using log4net;
using Dorneno.Kcs.Core.Interfaces.Repository;

namespace Dorneno.Kcs.Reports.DataSource
{
    public class UnsuccessfulAttemptsHandler
    {
        #region members
        private readonly ILog _logger = LogManager.GetLogger(typeof(UnsuccessfulAttemptsHandler));
        private IPersistenceManager persistenceManager;
        private DateTime startDate;
        private DateTime endDate;
        private string departmentName;
        /// <summary>
        /// Stays null until InitUnsuccessfulAttemptsList finds at least one attempt in range.
        /// </summary>
        public List<UnsuccessfulAttemptsDto> cachedUnsuccessfulAttemptsDtoList = null;
        private string _localGroup;
        #endregion

        /// <summary>
        /// Leaves persistenceManager null, so a later load fails inside its try block and is only
        /// logged.
        /// </summary>
        public UnsuccessfulAttemptsHandler()
        {
        }

        public UnsuccessfulAttemptsHandler(IPersistenceManager persistenceManager, DateTime startDate, DateTime endDate, string departmentName, string localGroup)
        {
            this.persistenceManager = persistenceManager;
            this.startDate = startDate;
            this.endDate = endDate;
            this.departmentName = departmentName;
            this._localGroup = localGroup;
        }

        #region get

        public List<PopularItem> GetTopUnsuccessfulAttempstList(int maxTopRecords)
        {
            var items = GroupByCount(cachedUnsuccessfulAttemptsDtoList, maxTopRecords);
            return items;
        }

        /// <summary>
        /// Returns nothing when the cache or CacheManager.LocationList is empty. Each listed
        /// location still gets an entry when it has no attempts. Attempts whose location is not
        /// listed, including the empty location of unknown users, are left out.
        /// </summary>
        public List<LocationPopularItem> GetTopLocationUnsuccessfulAttempstList(int maxTopRecords)
        {
            List<LocationPopularItem> locationPopularItemList = new List<LocationPopularItem>();
            if (cachedUnsuccessfulAttemptsDtoList != null && cachedUnsuccessfulAttemptsDtoList.Any() && CacheManager.LocationList != null && CacheManager.LocationList.Any())
            {
                foreach (var location in CacheManager.LocationList)
                {
                    LocationPopularItem locationPopularItem = new LocationPopularItem();
                    locationPopularItem.Location = location;

                    var filteredDtoList = cachedUnsuccessfulAttemptsDtoList.Where(f => string.Compare(f.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    locationPopularItem.PopularItemList = GroupByCount(filteredDtoList, maxTopRecords);
                    locationPopularItemList.Add(locationPopularItem);
                }
            }

            return locationPopularItemList;
        }

        /// <summary>
        /// Unlike the product ranking, details are neither dropped nor cleaned here. After a load
        /// no ObjectDetail is empty, so grouping gets no null key.
        /// </summary>
        private List<PopularItem> GroupByCount(List<UnsuccessfulAttemptsDto> unsuccessfulAttemptsDtoList, int maxTopRecords)
        {
            List<PopularItem> unsuccessfulAttempstList = new List<PopularItem>();
            if (unsuccessfulAttemptsDtoList != null && unsuccessfulAttemptsDtoList.Count > 0)
            {
                var unsuccessfulAttemptsDictionary = unsuccessfulAttemptsDtoList.GroupBy(r => r.ObjectDetail).ToDictionary(d => d.Key, d => d.ToList());
                foreach (var item in unsuccessfulAttemptsDictionary)
                {
                    PopularItem unsuccessfulAttempst = new PopularItem();
                    unsuccessfulAttempst.Title = item.Key;
                    if (item.Value != null && item.Value.Count > 0)
                    {
                        // The count is the number of attempts per detail. For three attempts on X
                        // and one on Y, X ranks first with 3.
                        unsuccessfulAttempst.Count = item.Value.Count;
                    }
                    else
                    {
                        unsuccessfulAttempst.Count = 0;
                    }

                    unsuccessfulAttempstList.Add(unsuccessfulAttempst);
                }

                unsuccessfulAttempstList = unsuccessfulAttempstList.OrderByDescending(p => p.Count).ToList();
                if (maxTopRecords > unsuccessfulAttempstList.Count)
                {
                    maxTopRecords = unsuccessfulAttempstList.Count;
                }

                // maxTopRecords is first capped at the number of titles, so a larger value returns
                // them all. A negative value throws.
                unsuccessfulAttempstList = unsuccessfulAttempstList.GetRange(0, maxTopRecords);
            }

            return unsuccessfulAttempstList;
        }
        
        #endregion

        /// <summary>
        /// This load has no role check and no location filter. Department and local group are the
        /// only filters applied after the date range.
        /// </summary>
        internal void InitUnsuccessfulAttemptsList()
        {
            try
            {
                _logger.Debug("InitUnsuccessfulAttemptsList: Started");
                // Both ends of the date range are inclusive.
                var query = persistenceManager.Session.CreateQuery(
                    "select u from Dorneno.Kcs.Reports.Entities.UnsuccessfulAttempts u where u.ViewedDateTime >= :StartDate and u.ViewedDateTime <= :EndDate");
                query.SetParameter("StartDate", startDate);
                query.SetParameter("EndDate", endDate);
                query.SetTimeout(-1);
                List<UnsuccessfulAttempts> unsuccessfulAttemptsList = query.GetList<UnsuccessfulAttempts>();
                if (unsuccessfulAttemptsList != null && unsuccessfulAttemptsList.Any())
                {
                    cachedUnsuccessfulAttemptsDtoList = UnsuccessfulAttempts.ToDto(unsuccessfulAttemptsList);
                    foreach (var viewedObject in cachedUnsuccessfulAttemptsDtoList)
                    {
                        viewedObject.User = CacheManager.GetEmployeeById(viewedObject.UserId);
                        viewedObject.DepartmentName = Helper.GetDepartmentName(viewedObject.User);
                        viewedObject.Location = (viewedObject.User == null) ? string.Empty : viewedObject.User.Location;
                        viewedObject.LocalGroup = string.Join(", ", CacheManager.GetLocalGroups(viewedObject.UserId));
                        // Giving empty details a shared resource title makes them rank as one
                        // group instead of as a null or empty key.
                        if (string.IsNullOrEmpty(viewedObject.ObjectDetail))
                        {
                            viewedObject.ObjectDetail = ReportResources.Other;
                            _logger.Debug("Object with ObjectId:" + viewedObject.ObjectId + "does not have object detail. It would be considered as 'Other' object for UnsuccessfulAttempts");
                        }
                    }

                    // Department is matched without regard to case, and only when one was given.
                    if (!string.IsNullOrEmpty(departmentName))
                    {
                        cachedUnsuccessfulAttemptsDtoList = cachedUnsuccessfulAttemptsDtoList.Where(p => string.Compare(p.DepartmentName, departmentName, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }

                    // A group name that is missing from CacheManager.LocalGroupList leaves the
                    // list unfiltered.
                    if (!string.IsNullOrEmpty(_localGroup) && CacheManager.LocalGroupList.ContainsKey(_localGroup))
                    {
                        List<string> userIdList = CacheManager.LocalGroupList[_localGroup];
                        cachedUnsuccessfulAttemptsDtoList = cachedUnsuccessfulAttemptsDtoList.Where(a => userIdList.Any(u => u == a.UserId)).ToList();
                    }
                }
            }
            catch (Exception exc)
            {
                // The cache is not cleared here. A failure after the DTO list has been assigned
                // leaves that list in place, possibly not yet filtered.
                _logger.Error(exc);
            }

            _logger.Debug("InitUnsuccessfulAttemptsList: Completed");
        }

    }
}
