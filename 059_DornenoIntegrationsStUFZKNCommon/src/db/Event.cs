/*
 * Carries one Event table row's Identifier, EventType, ItemType and Message between DBUtility and
 * its callers.
 */
namespace Dorneno.Integrations.StUFZKN.Common.db
{
    public class Event
    {
        public string Identifier { get; set; }
        public string EventType { get; set; }
        public string ItemType { get; set; }
        public string Message { get; set; }
    }
}
