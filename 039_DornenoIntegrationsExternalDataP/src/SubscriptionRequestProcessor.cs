/*
 * Contract for handling a subscription message for an entity, plus the actions it accepts.
 */
using Dorneno.Integrations.ExternalData.Messages;
using VelviVia.Entities;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    public interface ISubscriptionRequestProcessor
    {
        SubscriptionResponse ProcessMessage(Entity entity, SubscriptionAction action);
    }

    public enum SubscriptionAction { NoAction, Subscribe, Unsubscribe }
}
