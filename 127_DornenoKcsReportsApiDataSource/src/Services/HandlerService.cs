/*
 * Serves paged, sortable lists of employees, departments, local groups and roles for the report
 * API, plus separate counts for local groups and roles. Employees and departments come from the
 * in-memory lists on CacheManager.Instance and are filtered, counted, sorted through ApiHelper and
 * paged in memory. Local groups and roles are read with NHibernate criteria on a session from
 * PersistenceManager.CachePersistenceManager, and sorting and paging are added to the query
 * itself. Where a validator is called, it runs before the try block, so validation failures reach
 * the caller, while any later exception is logged and becomes an empty result or a zero count.
 */
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.ApiDataSource.Helper;
using Dorneno.Kcs.Reports.ApiDataSource.IServices;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using Dorneno.Kcs.Reports.Dtos.ReportApi;
using FluentValidation;
using log4net;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;



namespace Dorneno.Kcs.Reports.ApiDataSource.Services
{
    /// <summary>
    /// The only state is the two validators and the logger. Data comes from the shared cache
    /// singleton or from a new persistence manager on each call, so the methods can be called
    /// independently and in any order.
    /// </summary>
    public class HandlerService : IHandlerService
    {
        private readonly IValidator<GetEmployeesOptions> _getEmployeesOptionsValidator;
        private readonly IValidator<GetHandlersOptions> _getHandlersOptions;
        private readonly ILog _logger;

        public HandlerService(IValidator<GetEmployeesOptions> getEmployeesOptionsValidator, IValidator<GetHandlersOptions> getHandlersOptions)
        {
            _getEmployeesOptionsValidator = getEmployeesOptionsValidator;
            _getHandlersOptions = getHandlersOptions;
            _logger = LogManager.GetLogger(typeof(HandlerService));
        }

        /// <summary>
        /// Returns one page of cached employees together with the number of employees that matched
        /// the location filter, so a caller can work out the page count from TotalCount and
        /// PageSize.
        /// </summary>
        public async Task<GetEmployeesResult> GetEmployees(GetEmployeesOptions options)
        {

            // Throws a FluentValidation ValidationException when options break the injected
            // validator's rules. This call is outside the try, so the catch below never swallows
            // that exception.
            await _getEmployeesOptionsValidator.ValidateAndThrowAsync(options);

            var getemployeesResult = new GetEmployeesResult();
            try
            {
                // An empty cache gives an empty page with TotalCount 0 instead of an error.
                if (!CacheManager.Instance.CachedEmployeeList.Any())
                {
                    return new GetEmployeesResult() { Employees = new List<ApiEmployeeDto>(), TotalCount = 0 };
                }
                // Location is compared by exact, case-sensitive string equality, and a null or
                // empty Location takes every cached employee. ToList builds a new list, so the
                // sorting and paging below work on that list and not on the cached collection.
                var employees = string.IsNullOrEmpty(options.Location)
                        ? CacheManager.Instance.CachedEmployeeList.ToList()
                        : CacheManager.Instance.CachedEmployeeList.Where(x => x.Location == options.Location).ToList();

                // Count before applying paging
                var totalCount = employees.Count;

                // Apply sorting
                if (!string.IsNullOrEmpty(options.SortField))
                {
                    // The sort field name and order are passed to ApiHelper unchanged, and the
                    // list it returns replaces the filtered one. Without a SortField the cache
                    // order is kept.
                    employees = ApiHelper.Instance.GetOrderedItems(employees, options.SortField, options.SortOrder);
                }

                // Apply paging
                employees = employees.Skip((options.PageNumber - 1) * options.PageSize).Take(options.PageSize).ToList();

                // employees now holds only the page. For PageNumber 3 and PageSize 10, Skip passed
                // over 20 items and Take kept at most 10 (items 21 to 30), while TotalCount is
                // still the count from before paging.
                getemployeesResult.Employees = employees;
                getemployeesResult.TotalCount = totalCount;
                return getemployeesResult;
            }
            catch (Exception ex)
            {
                // Any failure in filtering, sorting or paging is logged and reported as an empty
                // page with TotalCount 0, which looks the same as an empty cache.
                _logger.Error("Error in GetEmployees", ex);
                return new GetEmployeesResult() { Employees = new List<ApiEmployeeDto>(), TotalCount = 0 };
            }
        }

        /// <summary>
        /// Follows the same flow as GetEmployees over the cached department list but has no
        /// location filter, so after a successful call TotalCount is the full cached department
        /// count.
        /// </summary>
        public async Task<GetDepartmentsResult> GetDepartments(GetHandlersOptions options)
        {
            await _getHandlersOptions.ValidateAndThrowAsync(options);
            var getDepartmentResult = new GetDepartmentsResult();
            try
            {
                if (!CacheManager.Instance.CachedDepartmentList.Any())
                {
                    return new GetDepartmentsResult() { Departments = new List<ApiDepartmentDto>(), TotalCount = 0 };
                }

                var departments = CacheManager.Instance.CachedDepartmentList.ToList();

                // Count before applying paging
                var totalCount = departments.Count;

                // Apply sorting
                if (!string.IsNullOrEmpty(options.SortField))
                {
                    departments = ApiHelper.Instance.GetOrderedItems(departments, options.SortField, options.SortOrder);
                }

                // Apply paging
                departments = departments.Skip((options.PageNumber - 1) * options.PageSize).Take(options.PageSize).ToList();

                // A page past the end gives an empty Departments list while TotalCount still
                // reports every cached department.
                getDepartmentResult.Departments = departments;
                getDepartmentResult.TotalCount = totalCount;
                return getDepartmentResult;
            }
            catch (Exception ex)
            {
                _logger.Error("Error in GetDepartments", ex);
                return new GetDepartmentsResult() { Departments = new List<ApiDepartmentDto>(), TotalCount = 0 };
            }
        }

        /// <summary>
        /// Queries native user groups from the database one page at a time and maps each to an
        /// ApiLocalGroupDto with only Id and Name. The matching total comes from
        /// GetLocalgroupsCount, which applies the same IsNative filter.
        /// </summary>
        public async Task<IEnumerable<ApiLocalGroupDto>> GetLocalgroups(GetHandlersOptions options)
        {
            await _getHandlersOptions.ValidateAndThrowAsync(options);
            var localgroups = new List<ApiLocalGroupDto>();
            try
            {
                // Both managers are disposed when their using blocks end, the inner one first, and
                // this also happens when the query throws.
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager reportPersistenceManager = persistenceManager.CachePersistenceManager())
                    {
                        var localgroupQuery = reportPersistenceManager.Session.CreateCriteria<Users.Entities.UserGroup>();
                        localgroupQuery.SetTimeout(-1);
                        localgroupQuery.Add(Restrictions.Eq("IsNative", true));

                        // Apply sorting
                        if (!string.IsNullOrEmpty(options.SortField))
                        {
                            // Any SortOrder other than Ascending sorts descending. SortField goes
                            // into Order as a UserGroup property name, so a query that fails on it
                            // ends in the catch and returns an empty list.
                            if (options.SortOrder == SortOrder.Ascending)
                            {
                                localgroupQuery.AddOrder(Order.Asc(options.SortField));
                            }
                            else
                            {
                                localgroupQuery.AddOrder(Order.Desc(options.SortField));
                            }
                        }

                        // Apply paging
                        if (options.PageNumber > 0 && options.PageSize > 0)
                        {
                            // Paging is applied only when both PageNumber and PageSize are
                            // positive, and otherwise every native group is returned. For example,
                            // PageNumber 2 with PageSize 25 gives first result 25 and at most 25
                            // rows.
                            localgroupQuery.SetFirstResult((options.PageNumber - 1) * options.PageSize);
                            localgroupQuery.SetMaxResults(options.PageSize);
                        }


                        var result = await localgroupQuery.ListAsync<Users.Entities.UserGroup>();
                        if (result != null && result.Any())
                        {
                            foreach (var localgroup in result)
                            {
                                localgroups.Add(new ApiLocalGroupDto()
                                {
                                    Id = localgroup.Id,
                                    Name = localgroup.Name
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and the contents of localgroups are returned instead of
                // rethrowing.
                _logger.Error("Error in GetLocalgroups", ex);
            }

            return localgroups;
        }

        /// <summary>
        /// Counts native user groups with HQL, ignoring paging, to give the total for
        /// GetLocalgroups. Any error returns 0, which looks the same as having no groups.
        /// </summary>
        public async Task<int> GetLocalgroupsCount()
        {
            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager reportPersistenceManager = persistenceManager.CachePersistenceManager())
                    {
                        var countQuery = reportPersistenceManager.Session.CreateQuery(@"select count(ug) from Dorneno.Kcs.Users.Entities.UserGroup ug where ug.IsNative =:isNative");
                        countQuery.SetParameter("isNative", true);

                        countQuery.SetTimeout(-1);

                        // Convert.ToInt32 turns the boxed count into an int and gives 0 for a null
                        // result.
                        var count = Convert.ToInt32(await countQuery.UniqueResultAsync());
                        return count;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Error in GetLocalgroupsCount", ex);
            }

            return 0;
        }

        /// <summary>
        /// Uses the same query pattern as GetLocalgroups over all roles, with no filter, and maps
        /// each role's Name and Description. No validator is called here, so only the positive
        /// check below guards paging.
        /// </summary>
        public async Task<IEnumerable<ApiRoleDto>> GetRoles(GetHandlersOptions options)
        {
            var roles = new List<ApiRoleDto>();
            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager reportPersistenceManager = persistenceManager.CachePersistenceManager())
                    {
                        var rolesQuery = reportPersistenceManager.Session.CreateCriteria<Users.Entities.Role>();
                        rolesQuery.SetTimeout(-1);

                        // Apply sorting
                        if (!string.IsNullOrEmpty(options.SortField))
                        {
                            if (options.SortOrder == SortOrder.Ascending)
                            {
                                rolesQuery.AddOrder(Order.Asc(options.SortField));
                            }
                            else
                            {
                                rolesQuery.AddOrder(Order.Desc(options.SortField));
                            }
                        }

                        // Apply paging
                        if (options.PageNumber > 0 && options.PageSize > 0)
                        {
                            // With PageNumber 1 the first result is 0, so the first PageSize roles
                            // are returned.
                            rolesQuery.SetFirstResult((options.PageNumber - 1) * options.PageSize);
                            rolesQuery.SetMaxResults(options.PageSize);
                        }


                        var result = await rolesQuery.ListAsync<Users.Entities.Role>();
                        if (result != null && result.Count > 0)
                        {
                            foreach (var role in result)
                            {
                                roles.Add(new ApiRoleDto()
                                {
                                    Description = role.Description,
                                    Name = role.Name
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Error in GetRoles", ex);
            }

            return roles;
        }

        /// <summary>
        /// Counts every Role with no filter, which matches the unfiltered list from GetRoles, and
        /// any error gives 0.
        /// </summary>
        public async Task<int> GetRoleCount()
        {
            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager reportPersistenceManager = persistenceManager.CachePersistenceManager())
                    {
                        var countQuery = reportPersistenceManager.Session.CreateQuery(@"select count(r) from Dorneno.Kcs.Users.Entities.Role r");
                        countQuery.SetTimeout(-1);

                        var count = Convert.ToInt32(await countQuery.UniqueResultAsync());
                        return count;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Error in GetRoleCount", ex);
            }

            return 0;
        }
    }
}
