/*
 * Declares asynchronous retrieval of popular items and their count, both taking the same options
 * type.
 */
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using Dorneno.Kcs.Reports.Dtos.ReportApi;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Reports.ApiDataSource.IServices
{
    public interface IPopularItemService
    {
        Task<IEnumerable<ApiPopularItemDto>> GetPopularItems(GetPopularItemsOptions options);

        Task<int> GetPopularItemsCount(GetPopularItemsOptions options);
    }
}
