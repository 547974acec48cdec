/*
 * Holds the queue names passed to the Route attributes on the message classes.
 */
namespace Dorneno.Integrations.StUFZKN.Messages
{
    public static class RoutePolicy
    {
        public const string SYNCHRONOUS_QUEUE = "synchronous_queue";
        public const string ASYNCHRONOUS_QUEUE = "asynchronous_queue";
        public const string NOTIFICATION_QUEUE = "notification_queue";
    }
}
