/*
 * Loads product views within a date range, tags each with its user's department, location and
 * local groups, and ranks the product details by total count. The constructor's filters and date
 * range feed InitProductList, which runs the query and stores the filtered result in
 * cachedProductDtoList. The Get methods only read that cache, so InitProductList must run first;
 * until it has loaded rows they return empty lists. GroupByCount is shared by the overall ranking
 * and the per-location ranking, and ToLocationPerPeriodList flattens the per-location result into
 * rows.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Entities;
using log4net;
using Dorneno.Kcs.Core.Interfaces.Repository;

namespace Dorneno.Kcs.Reports.DataSource
{
    public class ProductHandler
    {
        #region members
        private readonly ILog _logger = LogManager.GetLogger(typeof(ProductHandler));
        private IPersistenceManager persistenceManager;
        private DateTime startDate;
        private DateTime endDate;
        private string departmentName;
        private string location; 
        private string _localGroup;
        private string _userRole;
        /// <summary>
        /// Stays null until InitProductList loads at least one row in range. It is also null when a
        /// role was given or the load failed.
        /// </summary>
        public List<ProductDto> cachedProductDtoList = null; 
        #endregion

        /// <summary>
        /// Leaves persistenceManager null, so a later InitProductList throws inside its try block,
        /// logs the error and leaves the cache null.
        /// </summary>
        public ProductHandler()
        {
        }

        public ProductHandler(IPersistenceManager persistenceManager, DateTime startDate, DateTime endDate, string departmentName, string location, string localGroup, string userRole)
        {
            this.persistenceManager = persistenceManager;
            this.startDate = startDate;
            this.endDate = endDate;
            this.departmentName = departmentName;
            this.location = location;
            this._localGroup = localGroup;
            this._userRole = userRole;
        }

        #region get

        /// <summary>
        /// Ranks the whole cached list, so it returns an empty list when the cache is null or
        /// empty.
        /// </summary>
        public List<PopularItem> GetTopPopularItemList(int maxTopRecords)
        {
            var items = GroupByCount(cachedProductDtoList, maxTopRecords);
            return items;
        }

        public List<LocationPopularItem> GetTopLocationPopularItemList(int maxTopRecords)
        {
            List<LocationPopularItem> locationPopularItemList = new List<LocationPopularItem>();
            // A missing or empty location list gives an empty result, even when the cache has
            // data.
            if (cachedProductDtoList != null && cachedProductDtoList.Any() && CacheManager.LocationList != null && CacheManager.LocationList.Any())
            {
                foreach (var location in CacheManager.LocationList)
                {
                    LocationPopularItem locationPopularItem = new LocationPopularItem();
                    locationPopularItem.Location = location;

                    // Products whose location is not in CacheManager.LocationList appear in no
                    // group. This includes the empty location given to unknown users. A listed
                    // location with no products still gets an entry with an empty PopularItemList.
                    var filteredDtoList = cachedProductDtoList.Where(f => string.Compare(f.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    locationPopularItem.PopularItemList = GroupByCount(filteredDtoList, maxTopRecords);
                    locationPopularItemList.Add(locationPopularItem);
                }
            }

            return locationPopularItemList;
        }

        /// <summary>
        /// Produces one row per ranked item, with the item title stored as Period and its count as
        /// Value. A location with an empty ranking adds no rows, and a null argument throws when
        /// the loop starts.
        /// </summary>
        public List<LocationPerPeriod> ToLocationPerPeriodList(List<LocationPopularItem> locationPopularItem)
        {
            List<LocationPerPeriod> locationPerPeriod = new List<LocationPerPeriod>();

            foreach (LocationPopularItem item in locationPopularItem)
            {
                foreach (PopularItem i in item.PopularItemList)
                {
                    locationPerPeriod.Add(new LocationPerPeriod { Location = item.Location, Period = i.Title, Value = i.Count });
                }
            }

            return locationPerPeriod;
        }

        /// <summary>
        /// Returns at most maxTopRecords titles, largest total first. A negative maxTopRecords
        /// makes GetRange throw ArgumentOutOfRangeException.
        /// </summary>
        private List<PopularItem> GroupByCount(List<ProductDto> productDtoList, int maxTopRecords)
        {
            List<PopularItem> viewedObjectList = new List<PopularItem>();
            if (productDtoList != null && productDtoList.Count > 0)
            {
                // Dropping null or empty details keeps a null key out of ToDictionary, which would
                // throw on it.
                productDtoList = productDtoList.Where(x => !string.IsNullOrEmpty(x.Detail)).ToList();
                foreach (var viewedObject in productDtoList)
                {
                    // The change is written to the cached DTO objects themselves, so later calls
                    // see the cleaned text. Only details that start with a newline are changed.
                    // Every newline in them is removed and spaces are trimmed from both ends, so
                    // "\nBook " becomes "Book".
                    if (viewedObject.Detail.StartsWith("\n"))
                    {
                        viewedObject.Detail = viewedObject.Detail.Replace("\n", "").Trim(' ');
                    }
                }
                var viewedObjectDictionary = productDtoList.GroupBy(r => r.Detail).ToDictionary(d => d.Key, d => d.ToList());
                foreach (var item in viewedObjectDictionary)
                {
                    PopularItem viewedObject = new PopularItem();
                    viewedObject.Title = item.Key;
                    if (item.Value != null && item.Value.Count > 0)
                    {
                        // Each DTO carries its own Count, so a title's total is the sum of those
                        // counts, not the number of rows.
                        viewedObject.Count = item.Value.Sum(p => p.Count);
                    }
                    else
                    {
                        viewedObject.Count = 0;
                    }

                    viewedObjectList.Add(viewedObject);
                }

                viewedObjectList = viewedObjectList.OrderByDescending(p => p.Count).ToList();
                if (maxTopRecords > viewedObjectList.Count)
                {
                    maxTopRecords = viewedObjectList.Count;
                }

                // For totals A=5, B=3 and C=1 with maxTopRecords 2, the result is A and B. With
                // maxTopRecords 10 the value is first cut to 3, so all three are returned.
                viewedObjectList = viewedObjectList.GetRange(0, maxTopRecords);
            }

            return viewedObjectList;
        }

        #endregion

        internal void InitProductList()
        {
            try
            {
                _logger.Debug("InitProductList: Started");
                // When a user role is set, nothing is loaded and the cache stays null.
                if (!string.IsNullOrEmpty(_userRole))
                {
                    return;
                }

                // Both ends of the date range are inclusive.
                var query = persistenceManager.Session.CreateQuery(
                                "select p from Dorneno.Kcs.Reports.Entities.Product p where p.ViewedDate >= :StartDate and p.ViewedDate <= :EndDate");
                query.SetParameter("StartDate", startDate);
                query.SetParameter("EndDate", endDate);
                query.SetTimeout(-1);
                List<Product> productList = query.GetList<Product>();
                if (productList != null && productList.Any())
                {
                    cachedProductDtoList = Product.ToDto(productList);
                    foreach(var product in cachedProductDtoList)
                    {
                        // If no employee is found, the location becomes empty. The department then
                        // comes from Helper.GetDepartmentName with a null user.
                        product.User = CacheManager.GetEmployeeById(product.UserId);
                        product.DepartmentName = Helper.GetDepartmentName(product.User);
                        product.Location = (product.User == null) ? string.Empty : product.User.Location;
                        product.LocalGroup = string.Join(", ", CacheManager.GetLocalGroups(product.UserId));
                    }

                    // Each filter applies only when its value is set, and department and location
                    // are matched without regard to case.
                    if (!string.IsNullOrEmpty(departmentName))
                    {
                        cachedProductDtoList = cachedProductDtoList.Where(p => string.Compare(p.DepartmentName, departmentName, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }

                    if (!string.IsNullOrEmpty(location))
                    {
                        cachedProductDtoList = cachedProductDtoList.Where(p => string.Compare(p.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }

                    // A local group that is not a key in CacheManager.LocalGroupList is ignored,
                    // so no group filtering is done.
                    if (!string.IsNullOrEmpty(_localGroup) && CacheManager.LocalGroupList.ContainsKey(_localGroup))
                    {
                        List<string> userIdList = CacheManager.LocalGroupList[_localGroup];
                        cachedProductDtoList = cachedProductDtoList.Where(p => userIdList.Any(u => u == p.UserId)).ToList();
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are logged. The cache is cleared so that no partly built list is kept,
                // and every Get method then returns an empty list.
                cachedProductDtoList = null;
                _logger.Error(exc);
            }

            _logger.Debug("InitProductList: Completed");
        }
    }
}
