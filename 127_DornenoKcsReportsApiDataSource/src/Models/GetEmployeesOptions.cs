/*
 * Employee query options: BaseOptions sorting and paging plus a location filter.
 */
namespace Dorneno.Kcs.Reports.ApiDataSource.Models
{
    public class GetEmployeesOptions : BaseOptions
    {
        public string Location { get; set; }
    }
}
