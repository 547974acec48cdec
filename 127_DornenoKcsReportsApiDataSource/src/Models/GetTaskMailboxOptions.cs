/*
 * Mailbox query options: sorting and paging plus an optional mailbox id filter.
 */
namespace Dorneno.Kcs.Reports.ApiDataSource.Models
{
    public class GetTaskMailboxOptions : BaseOptions
    {
        public string TaskMailboxId { get; set; }
    }
}
