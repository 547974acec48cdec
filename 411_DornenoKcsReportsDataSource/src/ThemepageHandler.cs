/*
 * Builds theme-page view popularity reports. InitThemepageList loads the rows in the date range
 * from NHibernate, adds user, department, location and local-group data from CacheManager, and
 * narrows them by the optional filters into cachedThemepageDtoList. The ranking methods only read
 * that cached list: overall, or once per location in CacheManager.LocationList. GroupByCount does
 * the ranking for both. ToLocationPerPeriodList then flattens the per-location result into
 * Location, Period and Value rows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using NHibernate;
using log4net;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Reports.Dtos;


namespace Dorneno.Kcs.Reports.DataSource {
    public class ThemepageHandler {
        private readonly ILog _logger = LogManager.GetLogger(typeof(ThemepageHandler));

        private IPersistenceManager persistenceManager;

        private DateTime startDate;
        private DateTime endDate;
        private string departmentName;
        private string location;

        /// <summary>
        /// Public and null until InitThemepageList finds rows or a caller assigns it.
        /// </summary>
        public List<ThemepageDto> cachedThemepageDtoList;

        private string _localGroup;
        /// <summary>
        /// Any non-empty value makes InitThemepageList return without loading.
        /// </summary>
        private string _userRole;

        /// <summary>
        /// Sets nothing, so a load would have no session or date range to use.
        /// </summary>
        public ThemepageHandler() {

        }
        /// <summary>
        /// Only stores the arguments; the load happens later in InitThemepageList.
        /// </summary>
        public ThemepageHandler(IPersistenceManager persistenceManager, DateTime startDate, DateTime endDate, string departmentName, string location, string localGroup, string userRole) {
            this.persistenceManager = persistenceManager;
            this.startDate = startDate;
            this.endDate = endDate;
            this.departmentName = departmentName;
            this.location = location;
            this._localGroup = localGroup;
            this._userRole = userRole;
        }

        /// <summary>
        /// Returns an empty list while the cache is null or empty.
        /// </summary>
        public List<PopularItem> GetTopPopularItemList(int maxTopRecords) {
            List<ThemepageDto> themepageDtoList = cachedThemepageDtoList;
            return GroupByCount(themepageDtoList, maxTopRecords);
        }
        /// <summary>
        /// Each location in CacheManager.LocationList produces one entry, with an empty item list
        /// where no cached row matches it. If either list is null or empty, the result is empty.
        /// </summary>
        public List<LocationPopularItem> GetTopLocationPopularItemList(int maxTopRecords) {
            List<LocationPopularItem> list = new List<LocationPopularItem>();

            if (cachedThemepageDtoList != null && cachedThemepageDtoList.Any() && CacheManager.LocationList != null && CacheManager.LocationList.Any()) {
                foreach (string location in CacheManager.LocationList) {
                    LocationPopularItem locationPopularItem = new LocationPopularItem();
                    locationPopularItem.Location = location;

                    // The match ignores case, and a row whose user was not found has an empty
                    // location, so it lands under no location.
                    List<ThemepageDto> itemsResultByLocation = cachedThemepageDtoList.Where(f => String.Compare(f.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    locationPopularItem.PopularItemList = GroupByCount(itemsResultByLocation, maxTopRecords);
                    list.Add(locationPopularItem);
                }
            }

            return list;
        }

        /// <summary>
        /// Turns each ranked item into one row, with its title as Period and its count as Value.
        /// For example, location X with items Q1 = 3 and Q2 = 1 gives two rows: X, Q1, 3 and X, Q2,
        /// 1. Null or empty input gives an empty list.
        /// </summary>
        public List<LocationPerPeriod> ToLocationPerPeriodList(List<LocationPopularItem> locationPopularItem) {
            var values = new List<LocationPerPeriod>();
            if (locationPopularItem != null && locationPopularItem.Any()) {
                foreach (LocationPopularItem items in locationPopularItem) {
                    foreach (PopularItem popularItem in items.PopularItemList)
                        values.Add(new LocationPerPeriod { Location = items.Location, Period = popularItem.Title, Value = popularItem.Count });
                }
            }

            return values;
        }

        /// <summary>
        /// Groups by Detail and adds up Count within each group. It then orders the totals from
        /// high to low and cuts the list to maxTopRecords. Titles A:4, B:4, C:1 with a max of 5
        /// return all three, because the cap is lowered to the 3 that exist.
        /// </summary>
        private List<PopularItem> GroupByCount(List<ThemepageDto> themepageDtoList, int maxTopRecords) {
            List<PopularItem> result = new List<PopularItem>();
            if (themepageDtoList != null && themepageDtoList.Any()) {
                foreach (ThemepageDto themepageDto in themepageDtoList) {
                    // Empty details are rewritten in the cached DTOs themselves and all grouped
                    // under one "anonymous" title.
                    if (string.IsNullOrEmpty(themepageDto.Detail))
                        themepageDto.Detail = "anonymous";
                }

                var lookupByPath = themepageDtoList.GroupBy(r => r.Detail).ToDictionary(d => d.Key, d => d.ToList());
                foreach (KeyValuePair<string, List<ThemepageDto>> entry in lookupByPath) {
                    PopularItem popularItem = new PopularItem();
                    popularItem.Title = entry.Key;
                    if (entry.Value != null && entry.Value.Count > 0)
                        popularItem.Count = entry.Value.Sum(p => p.Count);
                    else
                        popularItem.Count = 0;

                    result.Add(popularItem);
                }

                result = result.OrderByDescending(p => p.Count).ToList();
                // Lowering the cap to the count keeps GetRange inside the list when fewer titles
                // exist than were asked for.
                if (maxTopRecords > result.Count)
                    maxTopRecords = result.Count;

                result = result.GetRange(0, maxTopRecords);
            }

            return result;
        }
        internal void InitThemepageList() {
            try {
                _logger.Debug("InitThemepageList: Started");

                // The "Completed" debug line is not written on this path, because the method
                // returns before it.
                if (!string.IsNullOrEmpty(_userRole)) {
                    return;
                }
                IQuery queryResult;
                // Both date bounds are inclusive. Unlike the FAQ query, no user is left out.
                queryResult = persistenceManager.Session.CreateQuery("select p from Dorneno.Kcs.Reports.Entities.Themepage p where p.ViewedDate >= :StartDate and p.ViewedDate <= :EndDate");
                queryResult.SetParameter<DateTime>("StartDate", startDate);
                queryResult.SetParameter<DateTime>("EndDate", endDate);
                queryResult.SetTimeout(-1);
                List<Themepage> themepageList = HqlQueryFunctions.GetList<Themepage>(queryResult);
                // An empty result leaves any earlier cache, or null, unchanged.
                if (themepageList != null && themepageList.Any()) {
                    cachedThemepageDtoList = Themepage.ToDto(themepageList);

                    // Every loaded row is enriched before any filter runs, because the filters
                    // compare the department and location filled in here.
                    foreach (ThemepageDto themepageDto in cachedThemepageDtoList) {
                        themepageDto.User = CacheManager.GetEmployeeById(themepageDto.UserId);
                        themepageDto.DepartmentName = Helper.GetDepartmentName(themepageDto.User);
                        themepageDto.Location = (object)themepageDto.User == null ? string.Empty : themepageDto.User.Location;
                        themepageDto.LocalGroup = string.Join(", ", CacheManager.GetLocalGroups(themepageDto.UserId));
                    }

                    // The department match ignores case; an empty filter value keeps every row.
                    if (!string.IsNullOrEmpty(departmentName)) {
                        cachedThemepageDtoList = cachedThemepageDtoList.Where(p => String.Compare(p.DepartmentName, departmentName, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }

                    if (!string.IsNullOrEmpty(location)) {
                        cachedThemepageDtoList = cachedThemepageDtoList.Where(p => String.Compare(p.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }

                    // Only an existing group key narrows the list, to the rows whose UserId is one
                    // of that group's members.
                    if (!string.IsNullOrEmpty(_localGroup) && CacheManager.LocalGroupList.ContainsKey(_localGroup)) {
                        List<string> userIdList = CacheManager.LocalGroupList[_localGroup];
                        cachedThemepageDtoList = cachedThemepageDtoList.Where(f => userIdList.Any(u => u == f.UserId)).ToList();
                    }
                }
            } catch (Exception ex) {
                // The exception is only logged. The cache keeps whatever was assigned before the
                // failure, which may be the unfiltered list.
                _logger.Error(ex);
            }
            _logger.Debug("InitThemepageList: Completed");
        }

    }
}
