// The ZGW audit query (AuditService.QueryZgwAudit), declared nowhere in the first commit and written from its caller: the
// filters on the ZGW_AUDIT rows (exact values; an audit date, or a window from StartDate, two hours back when unset, to
// EndDate, now when unset) and a page of 50; the answer holds that page's rows and the number of rows the filters find.
using System;
using System.Collections.Generic;

namespace SydaFen.RestApi.Services.Audit
{
	[Serializable]
	public class ZgwAuditQueryRequest
	{
		public string Uuid { get; set; }
		public string Source { get; set; }
		public string ApplicationId { get; set; }
		public string Action { get; set; }
		public int? HttpResult { get; set; }
		public string ResourceObjectType { get; set; }
		public DateTime? AuditDate { get; set; }
		public DateTime? StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public int Page { get; set; } = 1;
	}

	[Serializable]
	public class ZgwAuditRecord
	{
		public string AuditId { get; set; }
		public string Source { get; set; }
		public string ApplicationId { get; set; }
		public string UserId { get; set; }
		public string Action { get; set; }
		public int? HttpResult { get; set; }
		public string Uuid { get; set; }
		public string ResourceObjectType { get; set; }
		public DateTime? AuditDate { get; set; }
		public string Memo { get; set; }
	}

	[Serializable]
	public class ZgwAuditQueryResponse
	{
		public List<ZgwAuditRecord> Records { get; set; }
		public long TotalCount { get; set; }
		public int Page { get; set; }
		public int FixedPageSize { get; set; }
		public long ElapsedMilliseconds { get; set; }
	}
}
