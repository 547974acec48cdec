/*
 * Builds callback-note report figures from an in-memory task list that InitTaskList loads once per
 * instance. InitTaskList queries ReportTask records through NHibernate, converts them to TaskDto,
 * fills in creator, handler, location and local-group data from CacheManager, and drops tasks that
 * fail the weekend, bulk-handled, department, location and local-group filters before removing
 * repeated task ids. Each public report method starts from GetTasksOfType, which narrows the
 * cached list by task type. It then adds its own created-date, handle-date, department or location
 * filters before counting, grouping by period through GetTaskPerPeriod or computing
 * service-duration figures. The date range and filters are fixed by the constructor and shared by
 * all methods. InitTaskList must run first, or every report works on an empty list and returns
 * empty lists or zero counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Entities;
using log4net;
using NHibernate;
using NHibernate.Criterion;

namespace Dorneno.Kcs.Reports.DataSource
{
    /// <summary>
    /// Holds one report run's filter settings together with the task list loaded for them, so
    /// several reports can be built from a single database query.
    /// </summary>
    public class TaskHandler
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(TaskHandler));
        IPersistenceManager persistenceManager;
        private DateTime startDate;
        private DateTime endDate;
        private string departmentName;
        /// <summary>
        /// Null until InitTaskList runs. InitTaskList replaces it with the filtered, deduplicated
        /// task list, and GetTasksOfType reads it for every report.
        /// </summary>
        public List<TaskDto> cachedTaskDtoList;
        /// <summary>
        /// When null or empty, InitTaskList applies no location filter. The report loops declare a
        /// local of the same name, which hides this field inside those loops.
        /// </summary>
        private string location;
        /// <summary>
        /// Has two effects: it drops Saturday and Sunday tasks in InitTaskList when false, and it
        /// adds or omits weekend rows in the weekday and week groupings.
        /// </summary>
        private bool _includeWeekend = false;
        /// <summary>
        /// Name of a CacheManager.LocalGroupList entry. Only a name found there narrows the task
        /// list to that group's users.
        /// </summary>
        private string _localGroup;
        /// <summary>
        /// Role name matched case-insensitively against CacheManager.UserRole to add a RoleId
        /// restriction to the query.
        /// </summary>
        private string _userRole;

        /// <summary>
        /// Leaves persistenceManager null and both dates at DateTime.MinValue, so the report
        /// methods only produce figures from whatever is assigned to the public cachedTaskDtoList.
        /// </summary>
        public TaskHandler() { }

        public TaskHandler(IPersistenceManager persistenceManager, DateTime startDate, DateTime endDate, string departmentName, string location, bool includeWeekend, string localGroup, string userRole)
        {
            this.persistenceManager = persistenceManager;
            this.startDate = startDate;
            this.endDate = endDate;
            this.departmentName = departmentName;
            this.location = location;
            _includeWeekend = includeWeekend;
            _localGroup = localGroup;
            _userRole = userRole;
        }

        /// <summary>
        /// Returns the cached list instance itself when no type is given, and a new filtered list
        /// otherwise. With a null or empty cache it returns a new empty list. Callers reassign the
        /// result through Where and ToList rather than changing it, so the cache is left untouched.
        /// </summary>
        public List<TaskDto> GetTasksOfType(TaskType? taskType)
        {
            var taskDtoList = new List<TaskDto>();
            if (cachedTaskDtoList != null && cachedTaskDtoList.Count > 0)
            {
                taskDtoList = cachedTaskDtoList;

                if (taskType.HasValue)
                {
                    taskDtoList = taskDtoList.Where(c => c.TaskType == taskType.Value).ToList();
                }
            }
            return taskDtoList;
        }

        /// <summary>
        /// Counts tasks created within the range per period and gives each period's share of the
        /// total. For example, weekday counts Monday 3 and Tuesday 1 give a total of 4 and
        /// percentages of 75 and 25.
        /// </summary>
        public List<CallbackNotePerPeriod> GetCallbackNotePerPeriod(ReportType reportType, TaskType? taskType)
        {
            var callbackNotePerPeriodList = new List<CallbackNotePerPeriod>();
            List<TaskDto> taskList = GetTasksOfType(taskType);
            if (taskList != null && taskList.Any())
            {
                // Both bounds are inclusive. This filter is needed because InitTaskList also
                // loaded tasks that were only handled, not created, within the range.
                taskList = taskList.Where(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate)
                    .ToList();

                if (!string.IsNullOrEmpty(departmentName))
                {
                    // Matches on the creator's department name, ignoring case.
                    taskList = taskList.Where(t => string.Compare(t.CreatedBy.Department.Name, departmentName, StringComparison.OrdinalIgnoreCase) == 0)
                                .ToList();
                }
            }

            // An unsupported report type yields an empty dictionary, and the method then returns
            // no rows.
            Dictionary<string, int> list = GetTaskPerPeriod(taskList, reportType);
            if (list != null && list.Count > 0)
            {
                var total = list.Sum(r => r.Value);
                foreach (var item in list)
                {
                    var callNotePerPeriod = new CallbackNotePerPeriod();
                    callNotePerPeriod.Period = item.Key;
                    callNotePerPeriod.Total = item.Value;

                    // Rounds to two decimals, so a period holding 1 task out of 3 gets 33.33. When
                    // the sum is zero, every period gets 0 instead of a division by zero.
                    callNotePerPeriod.Percentage = (callNotePerPeriod.Total > 0 && total > 0) ?
                                                    Math.Round(Convert.ToDouble(callNotePerPeriod.Total * 100) / Convert.ToDouble(total)
                                                        ,2) : 0;

                    callbackNotePerPeriodList.Add(callNotePerPeriod);
                }
            }
            return callbackNotePerPeriodList;
        }

        /// <summary>
        /// Produces, for each cached location, one row per period followed by a Total row. For
        /// example, a location with week counts 2 and 3 yields rows of 2 and 3 and then a Total row
        /// of 5.
        /// </summary>
        public List<LocationPerPeriod> GetCallbackNotePerLocationPeriod(ReportType reportType, TaskType? taskType)
        {
            var callbackNotePerLocationPeriodList = new List<LocationPerPeriod>();
            List<TaskDto> taskList = GetTasksOfType(taskType);
            if (taskList != null && taskList.Any())
            {
                taskList = taskList.Where(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate)
                    .ToList();

                if (!string.IsNullOrEmpty(departmentName))
                {
                    taskList = taskList.Where(t => string.Compare(t.CreatedBy.Department.Name, departmentName, StringComparison.OrdinalIgnoreCase) == 0)
                                .ToList();
                }
            }

            // Tasks whose Location matches none of the names in CacheManager.LocationList are
            // never counted here.
            if (taskList != null && taskList.Any() && CacheManager.LocationList != null && CacheManager.LocationList.Any())
            {
                // Here location is the loop variable, not the constructor filter field.
                foreach (string location in CacheManager.LocationList)
                {
                    var locationTaskList = taskList.Where(t => string.Compare(t.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();

                    Dictionary<string, int> list = GetTaskPerPeriod(locationTaskList, reportType);
                    // The period groupings pre-seed their keys with zero. A location with no
                    // matching tasks therefore still gets zero rows and a Total row of 0, except
                    // for unsupported report types, which give no rows at all.
                    if (list != null && list.Count > 0)
                    {
                        var total = list.Sum(r => r.Value);

                        foreach (var item in list)
                        {
                            var callNoteLocationPerPeriod = new LocationPerPeriod();
                            callNoteLocationPerPeriod.Location = location;
                            callNoteLocationPerPeriod.Period = item.Key;
                            callNoteLocationPerPeriod.Value = item.Value;

                            callbackNotePerLocationPeriodList.Add(callNoteLocationPerPeriod);
                        }

                        // Add total periods per location at the end of all entries
                        var totalCallNoteLocationPerPeriod = new LocationPerPeriod();
                        totalCallNoteLocationPerPeriod.Location = location;
                        totalCallNoteLocationPerPeriod.Period = ReportResources.Total;
                        totalCallNoteLocationPerPeriod.Value = total;
                        callbackNotePerLocationPeriodList.Add(totalCallNoteLocationPerPeriod);
                    }
                }
            }
            return callbackNotePerLocationPeriodList;
        }

        /// <summary>
        /// Total counts every type-filtered task at the location without a created-date filter, so
        /// it includes tasks loaded only because they were handled in range. TotalHandled applies
        /// the department filter and the handle-date range, and pending is the difference. For
        /// example, 10 tasks with 6 handled in range give 4 pending.
        /// </summary>
        public List<CallbackNotePerLocationPeriod> GetCallbackNotePerLocationPeriodGraph(ReportType reportType, TaskType? taskType)
        {
            var callbackNotePerLocationPeriodList = new List<CallbackNotePerLocationPeriod>();
            List<TaskDto> taskList = GetTasksOfType(taskType);
            if (taskList != null && taskList.Any() && CacheManager.LocationList != null && CacheManager.LocationList.Any())
            {
                foreach (string location in CacheManager.LocationList)
                {
                    var callNoteLocationPerPeriod = new CallbackNotePerLocationPeriod();

                    var locationTaskList = taskList.Where(t => string.Compare(t.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();

                    callNoteLocationPerPeriod.Location = location;
                    callNoteLocationPerPeriod.Total = locationTaskList.Count;

                    callNoteLocationPerPeriod.TotalHandled = GetHandledTaskCount(locationTaskList);
                    callNoteLocationPerPeriod.TotalPending = callNoteLocationPerPeriod.Total - callNoteLocationPerPeriod.TotalHandled;

                    callbackNotePerLocationPeriodList.Add(callNoteLocationPerPeriod);
                }
            }
            return callbackNotePerLocationPeriodList;
        }

        /// <summary>
        /// Flattens each location into three rows, Created, Handled and Pending, in that order, so
        /// a chart can plot the three figures side by side per location.
        /// </summary>
        public List<LocationPerPeriod> ToLocationPerPeriodList(List<CallbackNotePerLocationPeriod> callbackNotePerLocationPeriod)
        {
            var list = new List<LocationPerPeriod>();
            foreach (var item in callbackNotePerLocationPeriod)
            {
                list.Add(new LocationPerPeriod()
                {
                    Location = item.Location,
                    Period = ReportResources.Created,
                    Value = item.Total
                });
                list.Add(new LocationPerPeriod()
                {
                    Location = item.Location,
                    Period = ReportResources.Handled,
                    Value = item.TotalHandled
                });
                list.Add(new LocationPerPeriod()
                {
                    Location = item.Location,
                    Period = ReportResources.Pending,
                    Value = item.TotalPending
                });
            }

            return list;
        }

        /// <summary>
        /// Counts the type-filtered tasks created within the inclusive range, narrowed by creator
        /// department when a department is set.
        /// </summary>
        public SimpleValue GetCreatedTaskCount(TaskType? taskType)
        {
            List<TaskDto> taskList = GetTasksOfType(taskType);
            if (taskList != null && taskList.Any())
            {
                taskList = taskList.Where(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate)
                    .ToList();

                if (!string.IsNullOrEmpty(departmentName))
                {
                    taskList = taskList.Where(t => string.Compare(t.CreatedBy.Department.Name, departmentName, StringComparison.OrdinalIgnoreCase) == 0)
                                .ToList();
                }
            }

            return new SimpleValue()
            {
                Total = taskList.Count,
                Value = ReportResources.Created,
            };
        }

        /// <summary>
        /// Delegates to the list overload, which adds the department and handle-date filters to the
        /// type-filtered tasks.
        /// </summary>
        public SimpleValue GetHandledTaskCount(TaskType? taskType)
        {
            var result = new SimpleValue();

            List<TaskDto> taskList = GetTasksOfType(taskType);

            result.Total = GetHandledTaskCount(taskList);
            result.Value = ReportResources.Handled;

            return result;
        }

        /// <summary>
        /// Filters on DepartmentName, which InitTaskList copies from the creator, then counts tasks
        /// with a HandleDate inside the inclusive range. A null or empty list gives 0.
        /// </summary>
        public int GetHandledTaskCount(List<TaskDto> taskDtoList)
        {
            int total = 0;

            if (taskDtoList != null && taskDtoList.Count > 0)
            {
                if (!string.IsNullOrEmpty(departmentName))
                {
                    taskDtoList = taskDtoList.Where(t => string.Compare(t.DepartmentName, departmentName, StringComparison.OrdinalIgnoreCase) == 0)
                                .ToList();
                }

                // Tasks with no HandleDate are excluded, so a task is counted only once it has a
                // handle date within the range.
                total = taskDtoList.Count(t => t.HandleDate != null && (t.HandleDate >= startDate && t.HandleDate <= endDate));
            }

            return total;
        }

        /// <summary>
        /// Counted separately from the created and handled figures, so Created minus Handled need
        /// not equal this number.
        /// </summary>
        public SimpleValue GetPendingTaskCount(TaskType? taskType)
        {
            var result = new SimpleValue();

            List<TaskDto> taskList = GetTasksOfType(taskType);

            result.Value = ReportResources.Pending;

            // Pending uses the Unhandled status only, with no date or department filter beyond what
            // InitTaskList already applied.
            result.Total = taskList.Count(x => x.CurrentStatus == CallbackNoteStatus.Unhandled);

            return result;
        }

        /// <summary>
        /// Takes the tasks handled within the range that have a RequiredCallbackDate. For each, it
        /// measures business days from the callback date, or from the created date when
        /// Helper.UseCreatedDateAsCallbackDate is set, to the handle date, and averages the
        /// results. For example, durations of 2, 3 and 5 days give "3.33". With no qualifying task
        /// it returns an empty string.
        /// </summary>
        public string GetAverageHandlingTime(List<TaskDto> tasks)
        {
            string averageDuration = string.Empty;
            List<int> duration = new List<int>();

            if (tasks != null && tasks.Any())
            {
                List<TaskDto> taskList = tasks.Where(t => t.HandleDate != null && (t.HandleDate >= startDate && t.HandleDate <= endDate))
                                      .ToList();

                if (taskList != null && taskList.Any())
                {
                    taskList.ForEach(delegate(TaskDto taskObj)
                    {
                        // A missing RequiredCallbackDate excludes the task even when the created
                        // date is the chosen start point.
                        if (taskObj.RequiredCallbackDate != null)
                        {
                            if (taskObj.HandleDate != null)
                            {
                                // The holiday list and the first-day setting from Helper decide
                                // which days count as business days.
                                int businessDays = StringFunctions.GetBusinessDays(Helper.UseCreatedDateAsCallbackDate ? (DateTime)taskObj.CreatedDate : (DateTime)taskObj.RequiredCallbackDate, (DateTime)taskObj.HandleDate, Helper.HolidayList, Helper.FirstDayAsBusinessDay);
                                duration.Add(businessDays);
                            }
                        }
                    });
                }
            }
            if (duration.Count > 0)
            {
                // "#0.00" always shows two decimals and at least one integer digit, so an average
                // of 0.5 becomes "0.50".
                averageDuration = duration.Average().ToString("#0.00");
            }

            return averageDuration;
        }
        /// <summary>
        /// Starts from "0" and "0%" defaults, which are returned unchanged when no task was handled
        /// in range. Otherwise it reports the average handling time and the counts and percentages
        /// of handled tasks inside and outside the service limit.
        /// </summary>
        public CallbackNoteServiceDuration GetCallbackNoteServiceDuration(TaskType? taskType, int serviceDays)
        {
            var serviceDuration = new CallbackNoteServiceDuration()
            {
                AverageHandlingTime = "0",
                InLimitPercentage = "0%",
                OutLimitPercentage = "0%"
            };

            string averageHandlingTime = string.Empty;

            List<TaskDto> taskList = GetTasksOfType(taskType);
            // Filters on DepartmentName, so tasks whose creator had no known department are
            // dropped whenever a department is set.
            if (!string.IsNullOrEmpty(departmentName))
            {
                if (taskList != null && taskList.Any())
                {
                    taskList = taskList.Where(t => string.Compare(t.DepartmentName, departmentName, StringComparison.OrdinalIgnoreCase) == 0)
                            .ToList();
                }
            }
            averageHandlingTime = GetAverageHandlingTime(taskList);

            var totalTaskCount = 0;
            var inLimitCount = 0;
            var outLimitCount = 0;
            if (taskList != null && taskList.Any())
            {
                List<TaskDto> handledTasks = taskList.Where(t => t.HandleDate != null && (t.HandleDate >= startDate && t.HandleDate <= endDate))
                                    .ToList();
                if (handledTasks != null && handledTasks.Any())
                {
                    // The denominator includes handled tasks without a RequiredCallbackDate, which
                    // count as neither in nor out of the limit. For example, 10 handled tasks with
                    // 7 in, 2 out and 1 lacking a date give 70% and 20%.
                    totalTaskCount = handledTasks.Count();
                    handledTasks.ForEach(delegate(TaskDto taskObj)
                    {
                        if (taskObj.RequiredCallbackDate != null)
                        {
                            if (taskObj.HandleDate != null)
                            {
                                // The comparison is strictly less than, so a task taking exactly
                                // serviceDays counts as out of limit. The duration comes from
                                // Helper.GetTotalDurationInDays, not the business-day count used
                                // for the average.
                                if (Helper.GetTotalDurationInDays(Helper.UseCreatedDateAsCallbackDate ? taskObj.CreatedDate.Value : taskObj.RequiredCallbackDate.Value, taskObj.HandleDate.Value) < serviceDays)
                                {
                                    inLimitCount++;
                                }
                                else
                                {
                                    outLimitCount++;
                                }
                            }
                        }
                    });
                }
            }
            if (totalTaskCount > 0)
            {
                // Math.Round uses banker's rounding by default. So 1 of 8 tasks, which is 12.5,
                // shows as 12%, and the two percentages may not add up to 100.
                var callInLimitPercentage = Convert.ToInt32(Math.Round((((double)(100 * inLimitCount) / totalTaskCount))));
                var callOutLimitPercentage = Convert.ToInt32(Math.Round((((double)(100 * outLimitCount) / totalTaskCount))));

                serviceDuration.InLimitCount = (int)inLimitCount;
                serviceDuration.OutLimitCount = (int)outLimitCount;

                serviceDuration.InLimitPercentage = callInLimitPercentage.ToString() + "%";
                serviceDuration.OutLimitPercentage = callOutLimitPercentage.ToString() + "%";
                serviceDuration.AverageHandlingTime = averageHandlingTime;
                serviceDuration.Total = totalTaskCount;
            }
            return serviceDuration;
        }

        /// <summary>
        /// Returns one SimpleValue per cached location. Total1 is the in-limit count, Total2 the
        /// in-limit percentage, Total3 the out-of-limit count, Total4 the out-of-limit percentage,
        /// Value the average handling time and Total the handled count.
        /// </summary>
        public List<SimpleValue> GetCallbackNoteLocationServiceDuration(TaskType? taskType, int serviceDays)
        {
            var dataList = new List<SimpleValue>();

            List<TaskDto> taskList = GetTasksOfType(taskType);

            if (taskList != null && taskList.Any() && CacheManager.LocationList != null && CacheManager.LocationList.Any())
            {
                if (!string.IsNullOrEmpty(departmentName))
                {
                    taskList = taskList.Where(t => string.Compare(t.DepartmentName, departmentName, StringComparison.OrdinalIgnoreCase) == 0)
                                       .ToList();
                }

                foreach (var location in CacheManager.LocationList)
                {
                    var callbackNoteLocation = new SimpleValue();
                    callbackNoteLocation.Location = location;

                    // These zero defaults are what a location without any matching task reports.
                    callbackNoteLocation.Total1 = 0;
                    callbackNoteLocation.Total2 = 0;
                    callbackNoteLocation.Total3 = 0;
                    callbackNoteLocation.Total4 = 0;
                    callbackNoteLocation.Value = "0";
                    callbackNoteLocation.Total = 0;

                    var locationTaskList = taskList.Where(t => string.Compare(t.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();

                    if (locationTaskList != null && locationTaskList.Any())
                    {
                        string averageHandlingTime = string.Empty;
                        // The average still uses the handle-date range inside
                        // GetAverageHandlingTime. A location with tasks but none handled in range
                        // therefore gets an empty string here rather than the "0" default.
                        averageHandlingTime = GetAverageHandlingTime(locationTaskList);

                        var totalTaskCount = 0;
                        var inLimitCount = 0;
                        var outLimitCount = 0;
                        if (taskList != null && taskList.Any())
                        {
                            // Here handled means Handled or HandledByReply status, with no HandleDate
                            // range, unlike the company-wide figure above. The per-location totals
                            // need not add up to it.
                            List<TaskDto> handledTasks = locationTaskList.Where(t => t.CurrentStatus == CallbackNoteStatus.Handled || t.CurrentStatus == CallbackNoteStatus.HandledByReply).ToList();
                            if (handledTasks != null && handledTasks.Any())
                            {
                                totalTaskCount = handledTasks.Count;
                                handledTasks.ForEach(delegate(TaskDto taskObj)
                                {
                                    if (taskObj.RequiredCallbackDate != null)
                                    {
                                        if (taskObj.HandleDate != null)
                                        {
                                            // Uses the same strictly-less-than rule as the
                                            // company-wide figure, so exactly serviceDays counts
                                            // as out of limit.
                                            if (Helper.GetTotalDurationInDays(Helper.UseCreatedDateAsCallbackDate ? taskObj.CreatedDate.Value : taskObj.RequiredCallbackDate.Value, taskObj.HandleDate.Value) < serviceDays)
                                            {
                                                inLimitCount++;
                                            }
                                            else
                                            {
                                                outLimitCount++;
                                            }
                                        }
                                    }
                                });
                            }
                        }

                        var callInLimitPercentage = 0;
                        var callOutLimitPercentage = 0;
                        // Without this guard a location with no handled tasks would divide by
                        // zero. Both percentages stay 0 in that case.
                        if (totalTaskCount > 0)
                        {
                            callInLimitPercentage = Convert.ToInt32(Math.Round((((double)(100 * inLimitCount) / totalTaskCount))));
                            callOutLimitPercentage = Convert.ToInt32(Math.Round((((double)(100 * outLimitCount) / totalTaskCount))));
                        }

                        callbackNoteLocation.Total1 = inLimitCount;
                        callbackNoteLocation.Total2 = callInLimitPercentage;
                        callbackNoteLocation.Total3 = outLimitCount;
                        callbackNoteLocation.Total4 = callOutLimitPercentage;
                        callbackNoteLocation.Value = averageHandlingTime;
                        callbackNoteLocation.Total = totalTaskCount;
                    }

                    dataList.Add(callbackNoteLocation);
                }
            }
            return dataList;
        }

        /// <summary>
        /// Monthly reports are grouped by week, and quarterly and custom reports by month. Any
        /// other report type yields an empty dictionary and so no rows.
        /// </summary>
        private Dictionary<string, int> GetTaskPerPeriod(List<TaskDto> list, ReportType reportType)
        {
            Dictionary<string, int> returnValue = new Dictionary<string, int>();
            // Daily collapses the whole list into one entry, and Weekly groups by day of the week.
            switch (reportType)
            {
                case ReportType.Daily:
                    returnValue = GetDailyTask(list);
                    break;
                case ReportType.Weekly:
                    returnValue = GetTaskPerWeekDay(list);
                    break;
                case ReportType.Monthly:
                    returnValue = GetTaskPerWeek(list);
                    break;
                case ReportType.Quarterly:
                case ReportType.Custom:
                    returnValue = GetTaskPerMonth(list);
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Stores the whole count under a single key, so a daily report gives one row per list.
        /// </summary>
        private Dictionary<string, int> GetDailyTask(List<TaskDto> list)
        {
            var count = new Dictionary<string, int>();
            count.Add("", list.Count);
            return count;
        }
        /// <summary>
        /// GetWeekDayNames is indexed by the integer value of DayOfWeek, as the lookup below shows.
        /// Indexes 1 to 5 are the values for Monday to Friday, and 6 and 0 are Saturday and Sunday.
        /// Weekend keys exist only when _includeWeekend is set, and tasks on a day without a key
        /// are ignored.
        /// </summary>
        private Dictionary<string, int> GetTaskPerWeekDay(List<TaskDto> list)
        {
            var weekDayNames = Helper.GetWeekDayNames();
            var count = new Dictionary<string, int>();
            for (int i = 1; i <= 5; i++)
            {
                var weekDayName = weekDayNames[i];
                count.Add(weekDayName, 0);
            }
            if (_includeWeekend)
            {
                count.Add(weekDayNames[6], 0);
                count.Add(weekDayNames[0], 0);
            }
            list.ForEach(TaskDto =>
            {
                // Reads CreatedDate.Value, so every task reaching this grouping is expected to
                // have a created date.
                var key = weekDayNames[(int)TaskDto.CreatedDate.Value.DayOfWeek];
                if (count.ContainsKey(key))
                {
                    count[key]++;
                }
            });

            return count;
        }

        /// <summary>
        /// Seeds a zero for every week returned by Helper.GetWeeks for the range. It then adds one
        /// to each week whose inclusive start and end dates contain the task's CreatedDate, so a
        /// task falls in every week that covers its date.
        /// </summary>
        private Dictionary<string, int> GetTaskPerWeek(List<TaskDto> list)
        {
            var key = string.Empty;
            var weekDates = Helper.GetWeeks(startDate, endDate, _includeWeekend);
            var count = new Dictionary<string, int>();
            foreach (var item in weekDates)
            {
                count.Add(item.WeekName, 0);
            }
            list.ForEach(TaskDto =>
            {
                foreach (var item in weekDates)
                {
                    // A task with no CreatedDate makes both comparisons false and is counted in no
                    // week.
                    if (item.StartDate <= TaskDto.CreatedDate
                        && item.EndDate >= TaskDto.CreatedDate)
                    {
                        key = item.WeekName;
                        if (count.ContainsKey(key))
                        {
                            count[key]++;
                        }
                    }
                }
            });

            return count;
        }

        /// <summary>
        /// Maps month numbers to names using Helper.GetQuarterMonthNames and counts tasks by the
        /// month of CreatedDate. Matching uses the month number alone, so the same month in
        /// different years shares one bucket. Tasks in months missing from the map are skipped.
        /// </summary>
        private Dictionary<string, int> GetTaskPerMonth(List<TaskDto> list)
        {
            Dictionary<int, string> quarterMonthNames = null;
            var count = new Dictionary<string, int>();
            try
            {
                quarterMonthNames = Helper.GetQuarterMonthNames(startDate, endDate);
                foreach (var item in quarterMonthNames)
                {
                    var key = item.Value;
                    count.Add(key, 0);
                }

                list.ForEach(TaskDto =>
                {
                    if (quarterMonthNames.ContainsKey(TaskDto.CreatedDate.Value.Month))
                    {
                        var key = quarterMonthNames[TaskDto.CreatedDate.Value.Month];
                        if (count.ContainsKey(key))
                        {
                            count[key]++;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return count;
        }

        internal void InitTaskList()
        {
            try{
            _logger.Debug("InitTaskList: Started");
            // Resetting to a new empty list first means the cache is never null after a call, even
            // if the query below fails.
            cachedTaskDtoList = new List<TaskDto>();

            // The left outer join loads tasks with or without handlers. A task can come back once
            // per handler row, which is why repeated TaskIds are removed at the end. A task is
            // kept if it was created or handled within the inclusive range, and tasks from one
            // fixed creator id are excluded.
            ICriteria query = persistenceManager.Session.CreateCriteria(typeof(ReportTask), "Task")
                .CreateAlias("Task.TaskHandlerList", "TaskHandlerList", NHibernate.SqlCommand.JoinType.LeftOuterJoin)
                    .Add(Restrictions.Or(
                                    Restrictions.And(Restrictions.Ge("CreatedDate", startDate), Restrictions.Le("CreatedDate", endDate)),
                                    Restrictions.And(Restrictions.Ge("HandleDate", startDate), Restrictions.Le("HandleDate", endDate)))
                        )
                    .Add(Restrictions.Not(Restrictions.Eq("CreatedById", "ac47b52f48d749168362245833f47307")));

            // Only a role id found in CacheManager.UserRole by case-insensitive name match adds a
            // RoleId restriction.
            if (!string.IsNullOrEmpty(_userRole))
            {
                string userRoleId = CacheManager.UserRole != null && CacheManager.UserRole.Any()
                                        ? CacheManager.UserRole.FirstOrDefault(x => x.Value.ToLowerInvariant() == _userRole.ToLowerInvariant()).Key
                                        : string.Empty;
                if (!string.IsNullOrEmpty(userRoleId))
                {
                    query.Add(Restrictions.Eq("RoleId", userRoleId));
                }
            }
            query.SetTimeout(-1);
            var serviceTask = Core.Repository.HqlQueryFunctions.GetList<ReportTask>(query, 5000);

            if (serviceTask != null && serviceTask.Any())
            {
                var serviceTaskDtoList = ReportTask.ToDto(serviceTask);
                foreach (var item in serviceTaskDtoList)
                {
                    // The weekend test looks only at CreatedDate, so a task created on a Saturday
                    // is dropped even when it was handled on a weekday in range.
                    if (!_includeWeekend)
                    {
                        if(item.CreatedDate.Value.DayOfWeek == DayOfWeek.Saturday) continue;
                        if(item.CreatedDate.Value.DayOfWeek == DayOfWeek.Sunday) continue;
                    }
                    // Tasks with BulkHandled status are dropped unless Helper.IncludeBulkHandle is
                    // set.
                    if (Helper.IncludeBulkHandle || item.CurrentStatus != CallbackNoteStatus.BulkHandled)
                    {
                        // When the creator or their department is not in the cache, DepartmentName
                        // stays unset. Such a task then fails any non-empty department filter
                        // below.
                        item.CreatedBy = CacheManager.GetEmployeeById(item.CreatedById);
                        if (item.CreatedBy != null && item.CreatedBy.Department != null)
                        {
                            item.DepartmentName = item.CreatedBy.Department.Name;
                        }

                        // The department filter is applied before handlers are resolved, which
                        // avoids the cache lookups for tasks that would be discarded anyway.
                        if (!string.IsNullOrEmpty(departmentName))
                        {
                            if (string.Compare(item.DepartmentName, departmentName, StringComparison.OrdinalIgnoreCase) != 0)
                            {
                                continue;
                            }
                        }

                        // This creator-based value is replaced further down by the handler's
                        // groups when the first handler is a found employee.
                        item.LocalGroup = string.Join(", ", CacheManager.GetLocalGroups(item.CreatedById));

                        if (item.TaskHandlerList != null && item.TaskHandlerList.Count > 0)
                        {
                            // Every handler is resolved, and each employee handler overwrites
                            // Location. The last employee handler's location therefore wins, while
                            // department and mailbox handlers leave it unchanged.
                            foreach (var taskHandler in item.TaskHandlerList)
                            {
                                if (taskHandler.HandlerType == ForwardToEntityType.Department)
                                {
                                    taskHandler.Handler = CacheManager.GetDepartmentById(taskHandler.HandlerId);
                                }
                                else if (taskHandler.HandlerType == ForwardToEntityType.Employee)
                                {
                                    var employee = CacheManager.GetEmployeeById(taskHandler.HandlerId);
                                    taskHandler.Handler = employee;
                                    item.Location = employee == null ? string.Empty : employee.Location;
                                }
                                else if (taskHandler.HandlerType == ForwardToEntityType.Mailbox)
                                {
                                    taskHandler.Handler = CacheManager.GetMailboxById(taskHandler.HandlerId);
                                }

                                taskHandler.DepartmentName = Helper.GetDepartmentName(taskHandler);
                            }

                            // The location filter runs here once Location is resolved. Tasks
                            // without handlers are checked before they are added.
                            if (!string.IsNullOrEmpty(location))
                            {
                                if (string.Compare(item.Location, location, StringComparison.OrdinalIgnoreCase) != 0)
                                {
                                    //Location is different
                                    continue;
                                }
                            }

                            // Only the first handler in the list supplies HandlerId, HandlerName
                            // and HandlerDepartmentName.
                            switch (item.TaskHandlerList[0].HandlerType)
                            {
                                case ForwardToEntityType.Employee:
                                    var employee = item.TaskHandlerList[0].Handler as EmployeeDto;
                                    if (employee == null) break;
                                    item.HandlerId = employee.Id;
                                    item.HandlerName = employee.FullName;
                                    item.HandlerDepartmentName = employee.Department.Name;
                                    item.LocalGroup = string.Join(", ", CacheManager.GetLocalGroups(item.HandlerId));
                                    break;
                                case ForwardToEntityType.Department:
                                    var department = item.TaskHandlerList[0].Handler as DepartmentDto;
                                    if (department == null) break;
                                    item.HandlerName = department.Name;
                                    item.HandlerDepartmentName = department.Name;
                                    break;
                                case ForwardToEntityType.Mailbox:
                                    // As with department and employee handlers, a mailbox handler
                                    // that was not found is skipped and leaves the handler fields
                                    // empty.
                                    if (item.TaskHandlerList[0].Handler != null)
                                    {
                                        var mailBox = item.TaskHandlerList[0].Handler as TaskMailboxDto;
                                        item.HandlerName = mailBox.Name;
                                        item.HandlerDepartmentName = item.TaskHandlerList[0].DepartmentName;
                                    }
                                    break;
                            }
                        }

                        // For tasks with handlers this repeats the check above and passes, since
                        // Location is not changed in between. It matters for tasks without
                        // handlers.
                        if (!string.IsNullOrEmpty(location) && string.Compare(item.Location, location, StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            continue;
                        }

                        cachedTaskDtoList.Add(item);
                    }
                }

                // Keeps tasks whose handler or creator is one of the group's user ids. A group
                // name not found in CacheManager.LocalGroupList applies no filter.
                if (!string.IsNullOrEmpty(_localGroup) && CacheManager.LocalGroupList.ContainsKey(_localGroup))
                {
                    List<string> userIdList = CacheManager.LocalGroupList[_localGroup];
                    cachedTaskDtoList = cachedTaskDtoList.Where(t => userIdList.Any(u => u == t.HandlerId || u == t.CreatedById))
                                                .ToList();
                }

                if(cachedTaskDtoList!=null && cachedTaskDtoList.Any())
                {
                    // Keeps the first DTO for each TaskId, removing the copies produced by the
                    // handler join.
                    cachedTaskDtoList = cachedTaskDtoList.GroupBy(x => x.TaskId)
                                                            .Select(x => x.First())
                                                            .ToList();
                }
            }
            }
            catch(Exception ex)
            {
                // Errors are logged and swallowed. Reports then run on whatever was added before
                // the failure, which may not yet have been group-filtered or deduplicated.
                _logger.Error(ex);
            }
            // Logged whether or not the load succeeded.
            _logger.Debug("InitTaskList: Completed");
        }


    }
}
