/*
 * Popular item options: BaseOptions sorting and paging plus a PopularEntityType selector.
 */
using Dorneno.Kcs.Reports.Dtos.ReportApi;

namespace Dorneno.Kcs.Reports.ApiDataSource.Models
{
    public class GetPopularItemsOptions : BaseOptions
    {
        public PopularEntityType PopularEntityType { get; set; }
    }
}
