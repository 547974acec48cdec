/*
 * Answers task report requests. Mailboxes come from the in-memory cache, while task lists and
 * counts query ReportTask through NHibernate criteria. GetTasks and GetTaskCount both pass their
 * options through BuildQuery, so the date, role, type and creator filters stay the same between a
 * page of tasks and its count. Only GetTasks validates the options and adds sorting and paging.
 * Creator filters are turned into employee ids from the cache before the query runs. Database
 * errors are logged and swallowed, so callers receive zero or an empty or partial list instead of
 * an exception.
 */
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.ApiDataSource.Helper;
using Dorneno.Kcs.Reports.ApiDataSource.IServices;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Dtos.ReportApi;
using Dorneno.Kcs.Reports.Entities;
using FluentValidation;
using FluentValidation.Results;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ITask = Dorneno.Kcs.Reports.ApiDataSource.IServices.ITaskService;

namespace Dorneno.Kcs.Reports.ApiDataSource.Services
{
    public class TaskService : ITask
    {

        private readonly IValidator<GetTasksOptions> _getTasksOptionsValidator;
        private readonly ILog _logger;

        public TaskService(IValidator<GetTasksOptions> getTasksOptionsValidator)
        {
            _getTasksOptionsValidator = getTasksOptionsValidator;
            _logger = LogManager.GetLogger(typeof(TaskService));
        }

        public async Task<GetTaskMailboxResult> GetTaskMailboxs(GetTaskMailboxOptions options)
        {
            // Filters the cached mailbox list by id when one is given, and otherwise copies all of
            // it.
            List<ApiTaskMailboxDto> mailboxes = (!string.IsNullOrEmpty(options.TaskMailboxId)) ? CacheManager.Instance.CachedTaskmailboxList.Where(x => x.Id == options.TaskMailboxId).ToList() : CacheManager.Instance.CachedTaskmailboxList.ToList();
            // The total is taken before paging, so the caller sees every match and not just this
            // page.
            int totalCount = mailboxes.Count;

            if (!string.IsNullOrEmpty(options.SortField))
            {
                mailboxes = ApiHelper.Instance.GetOrderedItems(mailboxes, options.SortField, options.SortOrder);
            }

            // For example, page 2 with a size of 20 skips 20 items and takes up to 20.
            mailboxes = mailboxes.Skip((options.PageNumber - 1) * options.PageSize).Take(options.PageSize).ToList();

            // The work is synchronous, and FromResult only wraps the finished result.
            return await Task.FromResult(new GetTaskMailboxResult
            {
                Mailboxes = mailboxes,
                TotalCount = totalCount
            });
        }

        public async Task<int> GetTaskCount(GetTasksOptions options)
        {
            int count = 0;

            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                using (var reportPersistenceManager = persistenceManager.ReportPersistenceManager())
                {
                    var query = reportPersistenceManager.Session.CreateCriteria<ReportTask>()
                        .SetTimeout(-1);

                    BuildQuery(options, query);

                    // With weekends included, the database counts the rows directly. Otherwise
                    // only the CreatedDate values are fetched, and tasks created on a Saturday or
                    // Sunday are dropped in memory, whatever the TaskScope.
                    if (options.IsWeekendIncluded)
                    {
                        query.SetProjection(Projections.RowCountInt64());
                        var result = await query.UniqueResultAsync<long>();
                        count = (int)result;
                    }
                    else
                    {
                        query.SetProjection(Projections.ProjectionList()
                            .Add(Projections.Property("CreatedDate"), "CreatedDate"));

                        var creationDates = await query.ListAsync<DateTime>();
                        count = creationDates.Count(d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Error in GetTaskCount", ex);
            }

            return count;
        }

        public async Task<IEnumerable<ApiTaskDto>> GetTasks(GetTasksOptions options)
        {
            // This runs before the try block, so validation failures reach the caller as
            // exceptions rather than being logged.
            await _getTasksOptionsValidator.ValidateAndThrowAsync(options);

            List<ApiTaskDto> tasks = new List<ApiTaskDto>();

            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                using (var reportPersistenceManager = persistenceManager.ReportPersistenceManager())
                {
                    // Handlers load through separate selects rather than a join, so the row limits
                    // set by ApplyPaging count tasks and not task-handler rows.
                    var query = reportPersistenceManager.Session.CreateCriteria<ReportTask>()
                        .SetFetchMode("TaskHandlerList", FetchMode.Select)
                        .SetTimeout(-1);

                    // Replaces the caller's sort field with the entity column. Names other than
                    // StartDate and EndDate become empty, and ApplySorting then adds no order.
                    options.SortField = ApiHelper.Instance.MapSortFieldToTasks(options.SortField);

                    BuildQuery(options, query);
                    ApiHelper.Instance.ApplySorting(options, query);
                    ApiHelper.Instance.ApplyPaging(options, query);

                    IList<ReportTask> entities = await query.ListAsync<ReportTask>();

                    if (entities == null || !entities.Any())
                    {
                        return tasks;
                    }

                    foreach (ReportTask en in entities)
                    {
                        var apiDto = ReportTask.ToApiDto(en, options.IsWeekendIncluded);

                        // The creator's name and department come from the employee cache, and a
                        // creator missing there leaves both null.
                        var taskCreatedEmployee = CacheManager.Instance.GetEmployeeById(apiDto.CreatedById);
                        apiDto.CreatedByName = taskCreatedEmployee?.FullName;
                        apiDto.DepartmentId= taskCreatedEmployee?.Department?.Id;

                        // Location is filled only when the request filtered by it.
                        if(!string.IsNullOrEmpty(options.Location))
                        {
                            apiDto.Location = taskCreatedEmployee?.Location;
                        }

                        if (en.TaskHandlerList != null)
                        {
                            apiDto.TaskHandlerList = en.TaskHandlerList
                                .Select(handler => TaskHandler.ToApiDto(handler))
                                .ToList();
                        }

                        if (apiDto != null)
                        {
                            tasks.Add(apiDto);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Tasks already mapped before a failure are still returned.
                _logger.Error("Error in GetTasks", ex);
            }

            return tasks;
        }

        /// <summary>
        /// Adds the filters shared by GetTasks and GetTaskCount to the criteria; it never sorts or
        /// pages.
        /// </summary>
        private static void BuildQuery(GetTasksOptions options, ICriteria query)
        {
            switch (options.TaskScope)
            {
                case TaskScope.Created:
                    // StartDate is cut to midnight, and any time on EndDate's day D becomes D at
                    // 23:59:59.9999999, so both end days are included in full.
                    query.Add(Restrictions.Between("CreatedDate", options.StartDate.Date, options.EndDate.Date.AddDays(1).AddTicks(-1)));
                    break;
                case TaskScope.Handled:
                    query.Add(Restrictions.Between("HandleDate", options.StartDate.Date, options.EndDate.Date.AddDays(1).AddTicks(-1)));
                    break;
                case TaskScope.Both:
                    // Both matches a task if either of its dates falls in the range. A scope value
                    // not listed here adds no date restriction.
                    query.Add(Restrictions.Or(
                        Restrictions.Between("CreatedDate", options.StartDate.Date, options.EndDate.Date.AddDays(1).AddTicks(-1)),
                        Restrictions.Between("HandleDate", options.StartDate.Date, options.EndDate.Date.AddDays(1).AddTicks(-1))
                    ));
                    break;
            }

            if (!string.IsNullOrEmpty(options.UserRoleId))
            {
                query.Add(Restrictions.Eq("RoleId", options.UserRoleId));
            }

            // TaskType.None means no type filter.
            if (options.TaskType != TaskType.None)
            {
                query.Add(Restrictions.Eq("TaskType", options.TaskType));
            }

            // Ids from every creator filter that is set go into one list, so department, location
            // and local group combine as a union. An employee who matches two filters appears
            // twice.
            List<string> createdByExternalIdList = new List<string>();
            if (!string.IsNullOrEmpty(options.DepartmentId))
            {
                var departmentExternalIds = CacheManager.Instance.CachedEmployeeList
                    .Where(e => e.Department != null && e.Department.Id == options.DepartmentId)
                    .Select(e => e.Id)
                    .ToList();

                createdByExternalIdList.AddRange(departmentExternalIds);
            }

            if (!string.IsNullOrEmpty(options.Location))
            {
                var locationExternalIds = CacheManager.Instance.CachedEmployeeList
                    .Where(e => !string.IsNullOrEmpty(e.Location) && e.Location == options.Location)
                    .Select(e => e.Id)
                    .ToList();

                createdByExternalIdList.AddRange(locationExternalIds);
            }

            if (!string.IsNullOrEmpty(options.LocalGroupId))
            {
                var employeeExternalIds = CacheManager.Instance.CachedEmployeeList
                    .Where(e => e.LocalGroups.Any(x => x.Id == options.LocalGroupId))
                    .Select(e => e.Id)
                    .ToList();

                createdByExternalIdList.AddRange(employeeExternalIds);
            }

            // A filter that matches no employee gives an empty In, which matches no task.
            if(!string.IsNullOrEmpty(options.DepartmentId) || !string.IsNullOrEmpty(options.Location) || !string.IsNullOrEmpty(options.LocalGroupId))
            {
                query.Add(Restrictions.In("CreatedById", createdByExternalIdList));
            }
        }
    }
}
