/*
 * Request for a task mailbox keyed by one TaskMailboxId string.
 */
namespace Dorneno.Kcs.Reports.Messages.ReportApi.Requests
{
    public class GetTaskMailboxRequest : BaseRequest
    {
        public string TaskMailboxId { get; set; }
    }
}
