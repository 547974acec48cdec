/*
 * Handler query options that add nothing beyond BaseOptions sorting and paging.
 */
namespace Dorneno.Kcs.Reports.ApiDataSource.Models
{
    public class GetHandlersOptions : BaseOptions
    {
    }
}
