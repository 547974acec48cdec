/*
 * Supplies the timing limits, read as milliseconds, for waiting on a reply.
 */
namespace Dorneno.Integrations.Messaging.ResponseHandler
{
    public interface IResponseHandlerSettings
    {
        uint MaxWaitPeriod { get; }
        uint WaitInterval { get; }
    }
}
