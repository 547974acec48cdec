/*
 * Builds FAQ-view popularity reports from rows read through NHibernate. InitFaqList runs first: it
 * loads the rows in the date range, adds the user, department, location and local groups from
 * CacheManager, then narrows the list by the optional filters into cachedFaqDtoList.
 * GetTopPopularItemList and GetTopLocationPopularItemList only read that cached list, overall or
 * split per known location. Both rank it with GroupByCount. Until the cache is filled, both return
 * empty lists.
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
    public class FaqHandler {
        /// <summary>
        /// Errors from InitFaqList and its start and end markers are logged through this logger.
        /// </summary>
        private readonly ILog _logger = LogManager.GetLogger(typeof(FaqHandler));

        private IPersistenceManager persistenceManager;

        private DateTime startDate;
        private DateTime endDate;
        private string departmentName;
        private string location;

        /// <summary>
        /// Public, so a caller can also set it directly instead of calling InitFaqList; it stays
        /// null until then.
        /// </summary>
        public List<FaqDto> cachedFaqDtoList;

        private string _localGroup;
        /// <summary>
        /// When non-empty, InitFaqList loads nothing at all.
        /// </summary>
        private string _userRole;

        /// <summary>
        /// Leaves every setting at its default, so only the public cache field makes this instance
        /// useful.
        /// </summary>
        public FaqHandler() {

        }
        /// <summary>
        /// Only stores the arguments; no query runs until InitFaqList is called.
        /// </summary>
        public FaqHandler(IPersistenceManager persistenceManager, DateTime startDate, DateTime endDate, string departmentName, string location, string localGroup, string userRole) {
            this.persistenceManager = persistenceManager;
            this.startDate = startDate;
            this.endDate = endDate;
            this.departmentName = departmentName;
            this.location = location;
            this._localGroup = localGroup;
            this._userRole = userRole;
        }

        /// <summary>
        /// A null cache gives an empty list, because GroupByCount treats null like an empty list.
        /// </summary>
        public List<PopularItem> GetTopPopularItemList(int maxTopRecords) {
            List<FaqDto> faqDtoList = cachedFaqDtoList;
            return GroupByCount(faqDtoList, maxTopRecords);
        }
        /// <summary>
        /// Each known location gets an entry, even one with no matching rows, whose item list is
        /// then empty. Nothing is returned if the cache or CacheManager.LocationList is null or
        /// empty.
        /// </summary>
        public List<LocationPopularItem> GetTopLocationPopularItemList(int maxTopRecords) {
            List<LocationPopularItem> list = new List<LocationPopularItem>();

            if (cachedFaqDtoList != null && cachedFaqDtoList.Any() && CacheManager.LocationList != null && CacheManager.LocationList.Any()) {
                foreach (string location in CacheManager.LocationList) {
                    LocationPopularItem locationPopularItem = new LocationPopularItem();
                    locationPopularItem.Location = location;

                    // Case-insensitive, so a cached "Paris" is counted under a listed "PARIS".
                    List<FaqDto> itemsResultByLocation = cachedFaqDtoList.Where(f => String.Compare(f.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    locationPopularItem.PopularItemList = GroupByCount(itemsResultByLocation, maxTopRecords);
                    list.Add(locationPopularItem);
                }
            }

            return list;
        }

        /// <summary>
        /// Sums Count per Detail value, sorts by total descending and keeps the first
        /// maxTopRecords. For example, Details A with 2, B with 5 and an empty one with 1, with a
        /// max of 2, give B 5 then A 2.
        /// </summary>
        private List<PopularItem> GroupByCount(List<FaqDto> faqDtoList, int maxTopRecords) {
            List<PopularItem> result = new List<PopularItem>();
            if (faqDtoList != null && faqDtoList.Count > 0) {
                foreach (FaqDto faqDto in faqDtoList) {
                    // This writes back into the shared DTOs, so after the first call the cache
                    // itself holds "anonymous".
                    if (string.IsNullOrEmpty(faqDto.Detail))
                        faqDto.Detail = "anonymous";
                }

                var lookupByPath = faqDtoList.GroupBy(r => r.Detail).ToDictionary(d => d.Key, d => d.ToList());
                foreach (KeyValuePair<string, List<FaqDto>> entry in lookupByPath) {
                    PopularItem popularItem = new PopularItem();
                    popularItem.Title = entry.Key;
                    if (entry.Value != null && entry.Value.Count > 0)
                        popularItem.Count = entry.Value.Sum(p => p.Count);
                    else
                        popularItem.Count = 0;

                    result.Add(popularItem);
                }

                result = result.OrderByDescending(p => p.Count).ToList();
                // Asking for more than exist returns all of them instead of running past the end
                // of the list.
                if (maxTopRecords > result.Count)
                    maxTopRecords = result.Count;

                result = result.GetRange(0, maxTopRecords);
            }

            return result;
        }
        internal void InitFaqList() {
            try {
                _logger.Debug("InitFaqList: Started");

                // A role set here leaves cachedFaqDtoList as it was. The "Completed" marker is
                // also skipped.
                if (!string.IsNullOrEmpty(_userRole)) {
                    return;
                }
                IQuery queryResult;
                // Both date bounds are inclusive. Rows of the one user id bound below are left
                // out.
                queryResult = persistenceManager.Session.CreateQuery("select f from Dorneno.Kcs.Reports.Entities.Faq f where f.ViewedDate >= :StartDate and f.ViewedDate <= :EndDate and f.UserId <> :UserId");
                queryResult.SetParameter<DateTime>("StartDate", startDate);
                queryResult.SetParameter<DateTime>("EndDate", endDate);
                queryResult.SetParameter<string>("UserId", "ac47b52f48d749168362245833f47307");
                queryResult.SetTimeout(-1);
                List<Faq> faqList = HqlQueryFunctions.GetList<Faq>(queryResult);
                // If no rows come back, the earlier cache, or null, stays in place.
                if (faqList != null && faqList.Count > 0) {
                    cachedFaqDtoList = Faq.ToDto(faqList);

                    foreach (FaqDto faqDto in cachedFaqDtoList) {
                        faqDto.User = CacheManager.GetEmployeeById(faqDto.UserId);
                        faqDto.DepartmentName = Helper.GetDepartmentName(faqDto.User);
                        // A missing employee gives an empty location, so the row matches no
                        // location filter or listed location.
                        faqDto.Location = (object)faqDto.User == null ? string.Empty : faqDto.User.Location;
                        faqDto.LocalGroup = string.Join(", ", CacheManager.GetLocalGroups(faqDto.UserId));
                    }

                    // The filters run in turn, department, then location, then local group, and
                    // each keeps only the rows that pass it.
                    if (!string.IsNullOrEmpty(departmentName)) {
                        cachedFaqDtoList = cachedFaqDtoList.Where(f => String.Compare(f.DepartmentName, departmentName, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }

                    if (!string.IsNullOrEmpty(location)) {
                        cachedFaqDtoList = cachedFaqDtoList.Where(f => String.Compare(f.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }

                    // A group name not found in CacheManager.LocalGroupList is ignored, and the
                    // rows are not narrowed by it.
                    if (!string.IsNullOrEmpty(_localGroup) && CacheManager.LocalGroupList.ContainsKey(_localGroup)) {
                        List<string> userIdList = CacheManager.LocalGroupList[_localGroup];
                        cachedFaqDtoList = cachedFaqDtoList.Where(f => userIdList.Any(u => u == f.UserId)).ToList();
                    }
                }
            } catch (Exception ex) {
                // Failures are only logged, so callers see whatever the cache held before, which
                // may be null.
                _logger.Error(ex);
            }
            _logger.Debug("InitFaqList: Completed");
        }
    }
}
