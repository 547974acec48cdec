/*
 * Carries organization and request identifiers as plain settable strings, which default to null
 * and are not validated.
 */
namespace Dorneno.Integrations.DSO.Messages
{
    public class BaseMessage
    {
        public string OrganizationId { get; set; }
        public string RequestId { get; set; }
    }
}
