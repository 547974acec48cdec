/*
 * Exposes two unsigned timing settings for response waiting as read-only properties.
 */
namespace Dorneno.Integrations.NServiceBus
{
    public interface IResponseHandlerSettings
    {
        uint MaxWaitPeriod { get; }
        uint WaitInterval { get; }
    }
}
