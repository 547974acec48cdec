/*
 * Returns popular themepages, FAQs or products from the report database as ApiPopularItemDto rows,
 * plus a row count for the chosen type. GetPopularItems validates the options, rewrites SortField
 * through ApiHelper and then dispatches on PopularEntityType to one of three private query
 * methods. Each of these builds an NHibernate criteria on a ReportPersistenceManager session,
 * applies ApiHelper sorting and paging, and maps Detail, Id, Count and ViewedDate into the DTO.
 * GetPopularItemsCount builds a criteria for the same type with a row-count projection and no
 * sorting or paging. Query errors are logged, and the caller then gets the rows collected so far
 * or a count of 0.
 */
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.ApiDataSource.Helper;
using Dorneno.Kcs.Reports.ApiDataSource.IServices;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using Dorneno.Kcs.Reports.Dtos.ReportApi;
using FluentValidation;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Reports.ApiDataSource.Services
{
    public class PopularItemService : IPopularItemService
    {

        private readonly IValidator<GetPopularItemsOptions> _Validator;
        private readonly ILog _logger = LogManager.GetLogger(typeof(PopularItemService));

        public PopularItemService(IValidator<GetPopularItemsOptions> validator)
        {
            _Validator = validator;
        }

        /// <summary>
        /// A validation failure throws to the caller, and a PopularEntityType without a case
        /// returns an empty list.
        /// </summary>
        public async Task<IEnumerable<ApiPopularItemDto>> GetPopularItems(GetPopularItemsOptions options)
        {
            await _Validator.ValidateAndThrowAsync(options);
            var popularItems = new List<ApiPopularItemDto>();

            // Writes the mapped sort field back into the caller's options object. The caller
            // therefore sees the mapped value after the call, and ApplySorting in the private
            // methods receives it.
            options.SortField = ApiHelper.Instance.MapSortFieldToPopularItems(options.SortField);

            switch (options.PopularEntityType)
            {
                case PopularEntityType.Themepage:
                    popularItems = await GetPopularThemepages(options);
                    break;
                case PopularEntityType.Faq:
                    popularItems = await GetPopularFaqs(options);
                    break;
                case PopularEntityType.Product:
                    popularItems = await GetPopularProducts(options);
                    break;
                default:
                    return popularItems;
            }

            return popularItems;

        }

        /// <summary>
        /// Lists one page of products from the report database. The query, the mapping and the
        /// error handling are repeated in the FAQ and themepage methods.
        /// </summary>
        private async Task<List<ApiPopularItemDto>> GetPopularProducts(GetPopularItemsOptions options)
        {
            var popularItems = new List<ApiPopularItemDto>();
            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager reportPersistenceManager = persistenceManager.ReportPersistenceManager())
                    {
                        var query = reportPersistenceManager.Session.CreateCriteria<Reports.Entities.Product>();
                        query.SetTimeout(-1);

                        // ApiHelper adds ordering and paging to the criteria from options, using
                        // the SortField already mapped in GetPopularItems.
                        ApiHelper.Instance.ApplySorting(options, query);
                        ApiHelper.Instance.ApplyPaging(options, query);

                        var result = await query.ListAsync<Reports.Entities.Product>();
                        // An empty or null result returns the empty list, and the using blocks
                        // still dispose both managers.
                        if (result == null || result.Count == 0)
                        {
                            return popularItems;
                        }

                        foreach (var product in result)
                        {
                            // ViewedDate is nullable, and .Value throws InvalidOperationException
                            // for a row without a date. The catch logs that exception, so rows
                            // mapped earlier stay in popularItems, while that row and the ones
                            // after it are dropped.
                            var popularItem = new ApiPopularItemDto()
                            {
                                Title = product.Detail,
                                Id = product.Id,
                                ViewCount = product.Count,
                                ViewDate = product.ViewedDate.Value
                            };

                            popularItems.Add(popularItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and the list built so far is returned instead of rethrowing.
                _logger.Error("Error in GetPopularProducts", ex);
            }

            return popularItems;
        }

        /// <summary>
        /// Follows the same steps as GetPopularProducts against the Faq entity, and the same
        /// partial-list behaviour applies when a row has no ViewedDate.
        /// </summary>
        private async Task<List<ApiPopularItemDto>> GetPopularFaqs(GetPopularItemsOptions options)
        {
            var popularItems = new List<ApiPopularItemDto>();
            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager reportPersistenceManager = persistenceManager.ReportPersistenceManager())
                    {
                        var query = reportPersistenceManager.Session.CreateCriteria<Reports.Entities.Faq>();
                        query.SetTimeout(-1);

                        ApiHelper.Instance.ApplySorting(options, query);
                        ApiHelper.Instance.ApplyPaging(options, query);

                        var result = await query.ListAsync<Reports.Entities.Faq>();
                        if (result == null || result.Count == 0)
                        {
                            return popularItems;
                        }

                        foreach (var faq in result)
                        {
                            var popularItem = new ApiPopularItemDto()
                            {
                                Title = faq.Detail,
                                Id = faq.Id,
                                ViewCount = faq.Count,
                                ViewDate = faq.ViewedDate.Value
                            };

                            popularItems.Add(popularItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Error in GetPopularFaqs", ex);
            }

            return popularItems;
        }

        /// <summary>
        /// Follows the same steps as GetPopularProducts against the Themepage entity, with no
        /// filter, so every record is eligible for the page.
        /// </summary>
        private async Task<List<ApiPopularItemDto>> GetPopularThemepages(GetPopularItemsOptions options)
        {
            var popularItems = new List<ApiPopularItemDto>();
            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager reportPersistenceManager = persistenceManager.ReportPersistenceManager())
                    {

                        var query = reportPersistenceManager.Session.CreateCriteria<Reports.Entities.Themepage>();
                        query.SetTimeout(-1);
                        // no archive filtering in API; include all records

                        ApiHelper.Instance.ApplySorting(options, query);
                        ApiHelper.Instance.ApplyPaging(options, query);

                        var result = await query.ListAsync<Reports.Entities.Themepage>();
                        if (result == null || result.Count == 0)
                        {
                            return popularItems;
                        }

                        foreach (var themepage in result)
                        {
                            var popularItem = new ApiPopularItemDto()
                            {
                                Title = themepage.Detail,
                                Id = themepage.Id,
                                ViewCount = themepage.Count,
                                ViewDate = themepage.ViewedDate.Value
                            };

                            popularItems.Add(popularItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Error in GetPopularThemepages", ex);
            }

            return popularItems;
        }

        /// <summary>
        /// Counts every row of the entity type chosen by PopularEntityType, ignoring paging and
        /// sorting, which gives the total behind the pages from GetPopularItems. Options are not
        /// validated here and SortField is not read.
        /// </summary>
        public async Task<int> GetPopularItemsCount(GetPopularItemsOptions options)
        {
            var count = 0;
            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager reportPersistenceManager = persistenceManager.ReportPersistenceManager())
                    {
                        ICriteria countQuery = null;
                        switch (options.PopularEntityType)
                        {
                            case PopularEntityType.Themepage:
                                countQuery = reportPersistenceManager.Session.CreateCriteria<Reports.Entities.Themepage>();
                                break;
                            case PopularEntityType.Faq:
                                countQuery = reportPersistenceManager.Session.CreateCriteria<Reports.Entities.Faq>();
                                break;
                            case PopularEntityType.Product:
                                countQuery = reportPersistenceManager.Session.CreateCriteria<Reports.Entities.Product>();
                                break;
                        }

                        // A PopularEntityType without a case leaves countQuery null and returns 0,
                        // matching the empty list from GetPopularItems.
                        if (countQuery == null)
                        {
                            return count;
                        }

                        countQuery.SetTimeout(-1);
                        // RowCountInt64 makes the query return a single long, which
                        // UniqueResultAsync<Int64> reads and the next line casts to int.
                        countQuery.SetProjection(Projections.RowCountInt64());

                        var result = await countQuery.UniqueResultAsync<Int64>();
                        count = (int)result;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any query error is logged and count stays 0.
                _logger.Error("Error in GetPopularItemsCount", ex);
            }

            return count;
        }

    }
}
