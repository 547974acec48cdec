/*
 * Shared helper reached through one lazily built instance, used by the report services to sort
 * in-memory lists by a property name found through reflection, to add sort order and page limits
 * to NHibernate criteria queries, and to read every API user record into plain option objects. The
 * two map methods turn public sort field names into entity property names and return an empty
 * string for anything unknown, which ApplySorting then treats as no sort. ApplySorting and
 * ApplyPaging only add to the criteria they are given, so the caller builds its filters first and
 * runs the query afterwards.
 */
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using Dorneno.Kcs.Reports.Dtos.ReportApi;
using Dorneno.Kcs.Users.Entities;
using log4net;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Linq;
using TaskHandler = Dorneno.Kcs.Reports.Entities.TaskHandler;

namespace Dorneno.Kcs.Reports.ApiDataSource.Helper
{
    public class ApiHelper
    {
        /// <summary>
        /// Built on the first read of Instance, and the private constructor leaves this as the only
        /// way to get an ApiHelper.
        /// </summary>
        private static readonly Lazy<ApiHelper> _instance = new Lazy<ApiHelper>(() =>
            new ApiHelper());
        public static ApiHelper Instance => _instance.Value;

        private ILog _logger = LogManager.GetLogger(typeof(ApiHelper));

        private ApiHelper()
        {
        }

        /// <summary>
        /// Sorts by the public property named sortField, read through reflection for each item. An
        /// empty field returns the list unchanged, and any order other than Ascending, null
        /// included, sorts descending.
        /// </summary>
        public List<T> GetOrderedItems<T>(List<T> items, string sortField, Models.SortOrder? sortOrder)
        {
            if (string.IsNullOrEmpty(sortField)) { return items; }

            var prop = typeof(T).GetProperty(sortField);
            items =
                sortOrder == Models.SortOrder.Ascending ?
                items.OrderBy(x => prop.GetValue(x, null)).ToList() :
                items.OrderByDescending(x => prop.GetValue(x, null)).ToList();

            return items;
        }

        public void ApplyPaging(BaseOptions options, NHibernate.ICriteria query)
        {
            // Paging applies only when both values are positive. For example, page 3 with a size
            // of 20 skips 40 rows and takes at most 20.
            if (options.PageNumber > 0 && options.PageSize > 0)
            {
                query.SetFirstResult((options.PageNumber - 1) * options.PageSize);
                query.SetMaxResults(options.PageSize);
            }
        }

        public void ApplySorting(BaseOptions options, NHibernate.ICriteria query)
        {
            if (!string.IsNullOrEmpty(options.SortField))
            {
                // A null SortOrder falls to the descending branch, as in GetOrderedItems.
                if (options.SortOrder == Models.SortOrder.Ascending)
                {
                    query.AddOrder(Order.Asc(options.SortField));
                }
                else
                {
                    query.AddOrder(Order.Desc(options.SortField));
                }
            }
        }

        public string MapSortFieldToPopularItems(string sortField)
        {
            switch (sortField)
            {
                case "Title":
                    return "Detail";
                case "ViewCount":
                    return "Count";
                case "ViewDate":
                    return "ViewedDate";
                default:
                    return string.Empty;
            }
        }

        public string MapSortFieldToTasks(string sortField)
        {
            switch (sortField)
            {
                case "StartDate":
                    return "CreatedDate";
                case "EndDate":
                    return "HandleDate";
                default:
                    return string.Empty;
            }
        }

        public List<ApiUserOptions> GetApiUsers()
        {
            List<ApiUserOptions> apiUsers = new List<ApiUserOptions>();

            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                using (var nativePersistenceManager = persistenceManager.NativePersistenceManager())
                {
                    // Loads every API user row with no filter, so the result is the whole table
                    // copied field by field.
                    var query = nativePersistenceManager.Session.CreateQuery("select au from Dorneno.Kcs.Users.Entities.ApiUser au");
                    query.SetTimeout(-1);
                    var entities = query.List<ApiUser>();

                    if (entities == null || entities.Count == 0)
                    {
                        return apiUsers;
                    }

                    foreach (var en in entities)
                    {
                        apiUsers.Add(new ApiUserOptions
                        {
                            ClientId = en.ClientId,
                            ClientSecret = en.ClientSecret,
                            ExpireDate = en.ExpireDate,
                            CreatedDate = en.CreatedDate,
                            Claims = en.Claims
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so callers get the users copied before the
                // error, or an empty list.
                _logger.Error("Error fetching API users", ex);
            }

            return apiUsers;
        }

    }
}
