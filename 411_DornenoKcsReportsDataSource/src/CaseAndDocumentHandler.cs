/*
 * Builds counts of created cases and documents for reports, grouped by period and optionally by
 * location. The constructor stores the persistence manager, date range and filters. InitCaseList
 * and InitDocumentList then load the records created in that range, add creator details from
 * CacheManager, and narrow them by department, location and local group into the public cached
 * lists. GetCaseAndDocumentTopic and GetCaseAndDocumentLocationTopic read those lists and pick a
 * grouping method by report type. That method fills a dictionary of counters keyed by period,
 * which ToCaseAndDocumentTopic turns into rows plus totals. Until the lists are loaded they are
 * null, and every count comes out zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Entities;
using log4net;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Users.Entities;
using System.Diagnostics;

namespace Dorneno.Kcs.Reports.DataSource
{
    public class CaseAndDocumentHandler
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(CaseAndDocumentHandler));

        private IPersistenceManager persistenceManager;
        private DateTime startDate;
        private DateTime endDate;
        private string departmentName;
        private string location;
        /// <summary>
        /// Filled by InitCaseList and left null when the query returns no rows; every reader below
        /// treats null as an empty list.
        /// </summary>
        public List<CaseEntityDto> cachedCaseDtoList;
        public List<DocumentDto> cachedDocumentDtoList;
        private bool _includeWeekend;
        /// <summary>
        /// Key into CacheManager.LocalGroupList; a key not present there leaves the lists
        /// unfiltered by group.
        /// </summary>
        private string _localGroup;
        /// <summary>
        /// A non-empty role makes InitCaseList skip loading cases entirely, while InitDocumentList
        /// ignores it.
        /// </summary>
        private string _userRole;

        /// <summary>
        /// Leaves every field at its default, including a null persistence manager and a date range
        /// at DateTime.MinValue.
        /// </summary>
        public CaseAndDocumentHandler()
        {

        }

        public CaseAndDocumentHandler(IPersistenceManager persistenceManager, DateTime startDate, DateTime endDate, string departmentName,string location, bool includeWeekend, string localGroup, string userRole)
        {
            this.persistenceManager = persistenceManager;
            this.startDate = startDate;
            this.endDate = endDate;
            this.departmentName = departmentName;
            this.location = location;
            this._includeWeekend = includeWeekend;
            this._localGroup = localGroup;
            this._userRole = userRole;
            
        }

        /// <summary>
        /// Get case and documents grouping
        /// </summary>
        /// <param name="reportType"></param>
        /// <returns></returns>
        public CaseAndDocumentTopic GetCaseAndDocumentTopic(ReportType reportType)
        {
            // Uses the full filtered lists with isLocationWise false, so the result ends with a
            // Total row.
            return GetCaseAndDocumentTopic(reportType, cachedCaseDtoList, cachedDocumentDtoList);
        }

        public List<CaseAndDocumentLocationTopic> GetCaseAndDocumentLocationTopic(ReportType reportType)
        {
            List<CaseAndDocumentLocationTopic> caseAndDocumentTopic = new List<CaseAndDocumentLocationTopic>();

            // Locations come from CacheManager, not from the records. A location with no records
            // still gets a zero row, and records whose location isn't listed, such as those with
            // an empty location because the creator was null, are left out.
            if (CacheManager.LocationList != null && CacheManager.LocationList.Count > 0)
            {
                foreach(var location in CacheManager.LocationList)
                {
                    // Null is passed on when nothing was loaded; the grouping methods treat null
                    // like an empty list.
                    List<CaseEntityDto> caseDtoList = cachedCaseDtoList != null ? cachedCaseDtoList.Where(c => string.Compare(c.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList() : null;

                    List<DocumentDto> documentDtoList = cachedDocumentDtoList != null ? cachedDocumentDtoList.Where(c => string.Compare(c.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList() : null;

                    // isLocationWise true suppresses the Total row; the per-location sums are read
                    // from the topic's total fields below instead.
                    CaseAndDocumentTopic response = GetCaseAndDocumentTopic(reportType, caseDtoList, documentDtoList, true);

                    var newTopic = new CaseAndDocumentLocationTopic()
                                            {
                                                Location = location,
                                                CaseAndDocumentList = response.CaseAndDocumentList,
                                                TotalCaseCreated = response.TotalCaseCreated,
                                                TotalDocumentCreated = response.TotalDocumentCreated
                                            };

                    caseAndDocumentTopic.Add(newTopic);
                }
             
            }

            return caseAndDocumentTopic;
        }

        /// <summary>
        /// Get Lcoation per period format and Value
        /// </summary>
        /// <param name="caseAndDocumentLocationTopic"></param>
        /// <returns></returns>
        public List<LocationPerPeriod> ToLocationPerPeriodList(List<CaseAndDocumentLocationTopic> caseAndDocumentLocationTopic)
        {
            // Emits two rows per location, one for cases and one for documents, with resource
            // titles as the period. For example, a location with 4 cases and 7 documents yields
            // (location, cases title, 4) and (location, documents title, 7). A null argument
            // throws at the foreach.
            List<LocationPerPeriod> locationPerPeriod = new List<LocationPerPeriod>();

            foreach (var item in caseAndDocumentLocationTopic)
            {
                locationPerPeriod.Add(new LocationPerPeriod()
                {
                    Location = item.Location,
                    Period = ReportResources.CreatedCasesTitle,
                    Value = item.TotalCaseCreated
                });
                locationPerPeriod.Add(new LocationPerPeriod()
                {
                    Location = item.Location,
                    Period = ReportResources.CreatedDocumentsTitle,
                    Value = item.TotalDocumentCreated
                });
            }
            return locationPerPeriod;
        }

        /// <summary>
        /// Group the records perday
        /// </summary>
        /// <param name="caseEntityList"></param>
        /// <param name="documentList"></param>
        /// <param name="isLocationWise"></param>
        /// <returns></returns>
        private CaseAndDocumentTopic GetGroupForDay(List<CaseEntityDto> caseEntityList, List<DocumentDto> documentList, bool isLocationWise = false)
        {
            // Daily reports use a single bucket, so every record in the list is counted once
            // whatever its date; only the query's date range limits what gets in.
            var count = new Dictionary<string, CaseAndDocumentValue>()
                            {
                                { "", new CaseAndDocumentValue{ Period = "", TotalCaseCreated = 0, TotalDocumentCreated = 0 } },
                            };

            if (caseEntityList != null && caseEntityList.Count > 0)
            {
                caseEntityList.ForEach(caseDto =>
                {
                    count[""].TotalCaseCreated = count[""].TotalCaseCreated + 1;
                });
            }
            if (documentList != null && documentList.Count > 0)
            {
                documentList.ForEach(delegate (DocumentDto documentDto)
                {
                    count[""].TotalDocumentCreated = count[""].TotalDocumentCreated + 1;
                });
            }

            return ToCaseAndDocumentTopic(count, isLocationWise);
        }

        /// <summary>
        /// Group the records per day in a week
        /// </summary>
        /// <param name="caseEntityList"></param>
        /// <param name="documentList"></param>
        /// <param name="isLocationWise"></param>
        /// <returns></returns>
        private CaseAndDocumentTopic GroupPerDay(List<CaseEntityDto> caseEntityList, List<DocumentDto> documentList, bool isLocationWise = false)
        {
            // The names are indexed by the DayOfWeek value, where Sunday is 0 and Monday to Friday
            // are 1 to 5, so keys 1..5 seed the working days.
            var weekDayNames = Helper.GetWeekDayNames();
            var count = new Dictionary<string, CaseAndDocumentValue>();

            for (int key = 1; key <= 5; key++)
            {
                string day = weekDayNames[key];
                count.Add(day, new CaseAndDocumentValue { Period = day, TotalCaseCreated = 0, TotalDocumentCreated = 0 });
            }
            // Saturday and then Sunday are added after Friday, so the buckets are added in order
            // from Monday to Sunday.
            if (_includeWeekend)
            {
                count.Add(weekDayNames[(int)DayOfWeek.Saturday], new CaseAndDocumentValue { Period = weekDayNames[(int)DayOfWeek.Saturday], TotalCaseCreated = 0, TotalDocumentCreated = 0 });
                count.Add(weekDayNames[(int)DayOfWeek.Sunday], new CaseAndDocumentValue { Period = weekDayNames[(int)DayOfWeek.Sunday], TotalCaseCreated = 0, TotalDocumentCreated = 0 });
            }

            if (caseEntityList != null && caseEntityList.Count > 0)
            {
                caseEntityList.ForEach(caseDto =>
                {
                    var day = weekDayNames[(int)caseDto.CreatedDate.Value.DayOfWeek];
                    // Without the weekend buckets, a record created on Saturday or Sunday fails
                    // this check and is not counted, so the totals can be lower than the size of
                    // the loaded list.
                    if (count.ContainsKey(day))
                    {
                        count[day].TotalCaseCreated = count[day].TotalCaseCreated + 1;
                    }
                });
            }
            if (documentList != null && documentList.Count > 0)
            {
                documentList.ForEach(documentDto =>
                {
                    var day = weekDayNames[(int)documentDto.CreatedDate.Value.DayOfWeek];
                    if (count.ContainsKey(day))
                    {
                        count[day].TotalDocumentCreated = count[day].TotalDocumentCreated + 1;
                    }
                });
            }

            return ToCaseAndDocumentTopic(count, isLocationWise);
        }

        /// <summary>
        /// Group the records per month
        /// </summary>
        /// <param name="caseEntityList"></param>
        /// <param name="documentList"></param>
        /// <param name="isLocationWise"></param>
        /// <returns></returns>
        private CaseAndDocumentTopic GroupPerMonth(List<CaseEntityDto> caseEntityList, List<DocumentDto> documentList, bool isLocationWise = false)
        {
            // Maps month number to month name for the months of the range. Records are matched by
            // month number only, so the year is not compared: March of two different years would
            // both land in the March bucket.
            var quaterMonthNames = Helper.GetQuarterMonthNames(this.startDate, this.endDate);
            var count = new Dictionary<string, CaseAndDocumentValue>();
            // Any exception, such as a duplicate month name in count.Add, is logged, and the
            // counters built so far are still returned.
            try
            {
                foreach (KeyValuePair<int, string> item in quaterMonthNames)
                {
                    var monthName = item.Value;
                    count.Add(monthName, new CaseAndDocumentValue { Period = monthName, TotalCaseCreated = 0, TotalDocumentCreated = 0 });
                }

                if (caseEntityList != null && caseEntityList.Count > 0)
                {
                    caseEntityList.ForEach(caseDto =>
                    {
                        // Records whose month is not among the mapped months are skipped rather
                        // than added as new buckets.
                        if (quaterMonthNames.ContainsKey(caseDto.CreatedDate.Value.Month) == true)
                        {
                            var month = quaterMonthNames[caseDto.CreatedDate.Value.Month];
                            if (count.ContainsKey(month))
                            {
                                count[month].TotalCaseCreated = count[month].TotalCaseCreated + 1;
                            }
                        }
                    });
                }
                if (documentList != null && documentList.Count > 0)
                {
                    documentList.ForEach(documentDto =>
                    {
                        if (quaterMonthNames.ContainsKey(documentDto.CreatedDate.Value.Month) == true)
                        {
                            var month = quaterMonthNames[documentDto.CreatedDate.Value.Month];
                            if (count.ContainsKey(month))
                            {
                                count[month].TotalDocumentCreated = count[month].TotalDocumentCreated + 1;
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return ToCaseAndDocumentTopic(count, isLocationWise);
        }

        /// <summary>
        /// Group the records per week in a month
        /// </summary>
        /// <param name="caseEntityList"></param>
        /// <param name="documentList"></param>
        /// <param name="isLocationWise"></param>
        /// <returns></returns>
        private CaseAndDocumentTopic GroupPerWeek(List<CaseEntityDto> caseEntityList, List<DocumentDto> documentList, bool isLocationWise = false)
        {
            // Shared by both loops; it only carries the most recently matched week name into the
            // lookup.
            var group_key = string.Empty;
            // Each week carries a name and start and end dates; _includeWeekend is passed on to
            // the helper.
            var weeks = Helper.GetWeeks(this.startDate, this.endDate, _includeWeekend);
            var count = new Dictionary<string, CaseAndDocumentValue>();
            try
            {
                foreach (var week in weeks)
                {
                    count.Add(week.WeekName, new CaseAndDocumentValue { Period = week.WeekName, TotalCaseCreated = 0, TotalDocumentCreated = 0 });
                }

                if (caseEntityList != null && caseEntityList.Count > 0)
                {
                    caseEntityList.ForEach(caseDto =>
                    {
                        // Every week is tested, so a record inside several week ranges is counted
                        // in each, and one outside all of them is not counted. Both bounds are
                        // inclusive: a record created exactly at week.EndDate still counts.
                        foreach (var week in weeks)
                        {
                            if (week.StartDate <= caseDto.CreatedDate.Value &&
                                week.EndDate >= caseDto.CreatedDate.Value)
                            {
                                group_key = week.WeekName;
                                if (count.ContainsKey(group_key))
                                {
                                    count[group_key].TotalCaseCreated = count[group_key].TotalCaseCreated + 1;
                                }
                            }
                        }
                    });
                }
                if (documentList != null && documentList.Count > 0)
                {
                    documentList.ForEach(documentDto =>
                    {
                        foreach (var week in weeks)
                        {
                            if (week.StartDate <= documentDto.CreatedDate.Value &&
                                week.EndDate >= documentDto.CreatedDate.Value)
                            {
                                group_key = week.WeekName;
                                if (count.ContainsKey(group_key))
                                {
                                    count[group_key].TotalDocumentCreated = count[group_key].TotalDocumentCreated + 1;
                                }
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return ToCaseAndDocumentTopic(count, isLocationWise);
        }

        /// <summary>
        /// Maps report type to the size of each bucket: Daily gives one bucket, Weekly one per
        /// weekday, Monthly one per week, and Quarterly one per month. Any other value returns the
        /// freshly constructed topic with no grouping applied.
        /// </summary>
        private CaseAndDocumentTopic GetCaseAndDocumentTopic(ReportType reportType, List<CaseEntityDto> caseDtoList, List<DocumentDto> documentDtoList, bool isLocationWise = false)
        {
            CaseAndDocumentTopic topic = new CaseAndDocumentTopic();
            switch (reportType)
            {
                case ReportType.Daily:
                    topic = GetGroupForDay(caseDtoList, documentDtoList, isLocationWise);
                    break;
                case ReportType.Weekly:
                    topic = GroupPerDay(caseDtoList, documentDtoList, isLocationWise);
                    break;
                case ReportType.Monthly:
                    topic = GroupPerWeek(caseDtoList, documentDtoList, isLocationWise);
                    break;
                case ReportType.Quarterly:
                    topic = GroupPerMonth(caseDtoList, documentDtoList, isLocationWise);
                    break;
            }

            return topic;
        }

        /// <summary>
        /// To prepare case and document
        /// </summary>
        /// <param name="count"></param>
        /// <param name="isLocationWise"></param>
        /// <returns></returns>
        private CaseAndDocumentTopic ToCaseAndDocumentTopic(Dictionary<string, CaseAndDocumentValue> count, bool isLocationWise = false)
        {
            // Copies each bucket as a row and adds it into the running totals. For example, Monday
            // with 2 cases and 1 document plus Tuesday with 1 case and 0 documents gives totals of
            // 3 and 1.
            var caseAndDocumentTopic = new CaseAndDocumentTopic();
            caseAndDocumentTopic.CaseAndDocumentList = new List<CaseAndDocumentValue>();

            foreach (var item in count)
            {
                caseAndDocumentTopic.CaseAndDocumentList.Add(item.Value);
                caseAndDocumentTopic.TotalCaseCreated = caseAndDocumentTopic.TotalCaseCreated + item.Value.TotalCaseCreated;
                caseAndDocumentTopic.TotalDocumentCreated = caseAndDocumentTopic.TotalDocumentCreated + item.Value.TotalDocumentCreated;
            }

            // Non-location reports get a trailing Total row repeating those sums (3 and 1 in the
            // example above). Per-location calls omit it, and GetCaseAndDocumentLocationTopic
            // reads the sums from the topic fields.
            if (isLocationWise == false)
            {
                caseAndDocumentTopic.CaseAndDocumentList.Add(new CaseAndDocumentValue
                {
                    Period = ReportResources.Total,
                    TotalCaseCreated = caseAndDocumentTopic.TotalCaseCreated,
                    TotalDocumentCreated = caseAndDocumentTopic.TotalDocumentCreated
                });
            }

            return caseAndDocumentTopic;
        }

        public int GetCasesCount()
        {
            // Gives the size of the list after filtering, or 0 when the list is null or empty.
            int casesCount = 0;

            if (cachedCaseDtoList != null && cachedCaseDtoList.Count > 0)
            {
                casesCount = cachedCaseDtoList.Count;
            }

            return casesCount;
        }

        public int GetDocumentsCount()
        {
            // Same rule as GetCasesCount, applied to the document list.
            int documentsCount = 0;

            if (cachedDocumentDtoList != null && cachedDocumentDtoList.Count > 0)
            {
                documentsCount = cachedDocumentDtoList.Count;
            }

            return documentsCount;
        }

        internal void InitCaseList()
        {
            try
            {
                _logger.Debug("InitCaseList: Started");
                // Any non-empty role returns before querying, so cachedCaseDtoList keeps its
                // previous value (null by default) and the Completed debug line is not written.
                if (!string.IsNullOrEmpty(_userRole))
                {
                    return;
                }
                // Selects cases whose CreatedDate lies in the inclusive start..end range and
                // excludes those created by the one fixed creator id bound below.
                var query = persistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Reports.Entities.CaseEntity c where c.CreatedDate >= :StartDate and c.CreatedDate <= :EndDate and c.CreatedById <> :CreatedById");
                query.SetParameter("StartDate", this.startDate);
                query.SetParameter("EndDate", this.endDate);
                query.SetParameter("CreatedById", "ac47b52f48d749168362245833f47307");
                query.SetTimeout(-1);

                List<CaseEntity> caseEntityList = HqlQueryFunctions.GetList<CaseEntity>(query);

                // An empty result leaves the cached list as it was instead of replacing it with an
                // empty list.
                if (caseEntityList != null && caseEntityList.Count > 0)
                {
                    cachedCaseDtoList = CaseEntity.ToDto(caseEntityList);

                    // Each DTO gets its creator, department, location and local groups before
                    // filtering, because the filters below match on these derived fields. A null
                    // creator yields an empty Location, so that record drops out under any
                    // location filter.
                    foreach (CaseEntityDto item in cachedCaseDtoList)
                    {
                        item.CreatedBy = CacheManager.GetEmployeeById(item.CreatedById);
                        item.DepartmentName = Helper.GetDepartmentName(item.CreatedBy);
                        item.Location = item.CreatedBy != null ? item.CreatedBy.Location : string.Empty;
                        item.LocalGroup = string.Join(", ", CacheManager.GetLocalGroups(item.CreatedById));
                    }
                    // The filters apply one after another and narrow the list cumulatively;
                    // department and location compare case-insensitively.
                    if (!string.IsNullOrEmpty(departmentName))
                    {
                        cachedCaseDtoList = cachedCaseDtoList.Where(c => string.Compare(c.DepartmentName, departmentName, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }
                    if (!string.IsNullOrEmpty(location))
                    {
                        cachedCaseDtoList = cachedCaseDtoList.Where(c => string.Compare(c.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }
                    // Keeps records whose creator id exactly matches a member of the group. A
                    // group name missing from LocalGroupList skips this filter rather than
                    // emptying the list.
                    if (!string.IsNullOrEmpty(_localGroup) && CacheManager.LocalGroupList.ContainsKey(_localGroup))
                    {
                        var userIdList = CacheManager.LocalGroupList[_localGroup];
                        cachedCaseDtoList = cachedCaseDtoList.Where(c => userIdList.Any(u => u == c.CreatedById)).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the cached list keeps whatever state
                // it had reached when the failure occurred.
                _logger.Error(ex);
            }
            _logger.Debug("InitCaseList: Completed");
        }

        internal void InitDocumentList()
        {
            try
            {
                _logger.Debug("InitDocumentList: Started");
                // Follows the same steps as InitCaseList but has no user-role early return, so
                // documents load even when cases are skipped.
                var query = persistenceManager.Session.CreateQuery("select d from Dorneno.Kcs.Reports.Entities.Document d where d.CreatedDate >= :StartDate and d.CreatedDate <= :EndDate and d.CreatedById <> :CreatedById");
                query.SetParameter("StartDate", this.startDate);
                query.SetParameter("EndDate", this.endDate);
                query.SetParameter("CreatedById", "ac47b52f48d749168362245833f47307");
                query.SetTimeout(-1);

                List<Document> documentList = HqlQueryFunctions.GetList<Document>(query);

                // As with cases, an empty result leaves cachedDocumentDtoList unchanged.
                if (documentList != null && documentList.Count > 0)
                {
                    cachedDocumentDtoList = Document.ToDto(documentList);

                    foreach (DocumentDto item in cachedDocumentDtoList)
                    {
                        item.CreatedBy = CacheManager.GetEmployeeById(item.CreatedById);
                        item.DepartmentName = Helper.GetDepartmentName(item.CreatedBy);
                        item.Location = item.CreatedBy != null ? item.CreatedBy.Location : string.Empty;
                        item.LocalGroup = string.Join(", ", CacheManager.GetLocalGroups(item.CreatedById));
                    }
                    if (!string.IsNullOrEmpty(departmentName))
                    {
                        cachedDocumentDtoList = cachedDocumentDtoList.Where(d => string.Compare(d.DepartmentName, departmentName, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }
                    if (!string.IsNullOrEmpty(location))
                    {
                        cachedDocumentDtoList = cachedDocumentDtoList.Where(d => string.Compare(d.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }
                    // Same group rule as for cases: an exact creator-id match, and no filtering
                    // when the group key is unknown.
                    if (!string.IsNullOrEmpty(_localGroup) && CacheManager.LocalGroupList.ContainsKey(_localGroup))
                    {
                        var userIdList = CacheManager.LocalGroupList[_localGroup];
                        cachedDocumentDtoList = cachedDocumentDtoList.Where(d => userIdList.Any(u => u == d.CreatedById)).ToList();
                    }
                }
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
            }
            _logger.Debug("InitDocumentList: Completed");
        }
    }
}
