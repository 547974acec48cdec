// A collaboration service's webhook call (session confirmed, session ended...), declared nowhere in the first commit and
// written from its callers: the REST API (173) hands it on as JSON to the background process COLLABORATION (460), which
// reads its event type and its payload (the event's JSON, read by the collaboration client, 010).
namespace Dorneno.EvdaBex
{
	public class WebhookData
	{
		public string Type { get; set; }

		public string Payload { get; set; }
	}
}
