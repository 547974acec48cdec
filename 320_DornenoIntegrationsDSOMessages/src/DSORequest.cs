/*
 * Adds a request path and session identifier to the inherited organization and request
 * identifiers.
 */
namespace Dorneno.Integrations.DSO.Messages
{
    public class DSORequest : BaseMessage
    {
        public string RequestPath { get; set; }
        public string SessionId { get; set; }
    }
}
