namespace Dorneno.Integrations.ExternalData.EventReceptionService
{
    /// <summary>
    /// The subscription updates (IEventProcessor) as their own service, EventProcessor.svc: Mono's WCF
    /// routes no endpoint at an address below a .svc.
    /// </summary>
    public class EventProcessor : EventReceptionService
    {
    }
}
