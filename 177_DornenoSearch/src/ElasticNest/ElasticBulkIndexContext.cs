/*
 * Groups three settable properties into one object: an untyped operation list, an engine reference
 * and a list of string keys.
 */
namespace Dorneno.Search.ElasticNest
{
    using System.Collections.Generic;
    using Dorneno.EvdaBex.Orm.Model;
    using Dorneno.Diagnostics;
    using Nest;
    using Newtonsoft.Json.Linq;

    internal class ElasticBulkIndexContext
    {
        /// <summary>
        /// Entries are typed as object, so the list accepts values of any type.
        /// </summary>
        internal List<object> BulkOperations { get; set; }
        internal ElasticNestSearchEngine Engine { get; set; }
        internal List<string> ItemKeysForSearchTimestampUpdate { get; set; }
    }
}
