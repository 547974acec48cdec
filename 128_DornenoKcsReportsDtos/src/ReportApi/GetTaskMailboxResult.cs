/*
 * Task mailbox list result of id and name pairs, with a TotalCount set independently of the items.
 */
using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.Dtos.ReportApi
{
	public class GetTaskMailboxResult
    {
        public IEnumerable<ApiTaskMailboxDto> Mailboxes { get; set; }
        public int TotalCount { get; set; }
    }

    public class ApiTaskMailboxDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
