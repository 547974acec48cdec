/*
 * Pairs per-item-type bucket data with the paged item result set from one book search.
 */
using Dorneno.Search.Entities;
using System.Collections.Generic;
using System.Web;

namespace SydaFen.RestApi.Model
{
    public class BookSearchItemResult
    {
        public List<ItemtypeBucket> ItemtypeBuckets { get; set; }
        public ODataResultSet<Item> ItemDataResultSet { get; set; }
    }
}
