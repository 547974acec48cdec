using Dorneno.GaltaNia;
using SydaFen.RestApi.Model;
using System.Collections.Generic;

namespace SydaFen.RestApi.Services.Item
{
    /// <summary>
    /// Turns OData query parameters into item filters, which are kept in dicItemFilter.
    /// </summary>
    public interface IItemFilterService : IBaseApiService
    {
        /// <summary>
        /// Verified the query parameters and changes/adds filters to be used for the items that will be shown
        /// </summary>
        /// <param name="di">the current item which is used for the filter</param>
        /// <param name="oDataQuery">The query used in odata form</param>
        void ProcessItemFilter(IGaltaNia di, ODataQueryParameters oDataQuery);

        /// <summary>
        /// All action filters that will be used when get items
        /// </summary>
        Dictionary<string, string> dicItemFilter { get; set; }
    }
}
