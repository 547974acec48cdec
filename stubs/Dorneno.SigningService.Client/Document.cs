// Stand-in for Dorneno.SigningService.Client (the client library of the signing service), which is not served here:
// the service's document as its JSON is kept in an item's signing memo; only the member callers read.
using System;

namespace Dorneno.SigningService.Client
{
	public class Document
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
		/// <summary>The service's key of the document's audit log (a PDF); null when it keeps none.</summary>
		public Guid? AuditLogBlobStorageKey { get; set; }

		/// <summary>When the document was signed; null while it is not.</summary>
		public DateTimeOffset? Signed { get; set; }
	}
}
