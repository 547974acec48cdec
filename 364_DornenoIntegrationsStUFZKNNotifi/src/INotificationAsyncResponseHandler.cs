/*
 * Declares a contract that receives BaseMessage instances through NServiceBus and also hands back
 * a BaseMessage for a given string id.
 */
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Common;
using NServiceBus;
using Dorneno.Integrations.NServiceBus.ResponseHandler;

namespace Dorneno.Integrations.StUFZKN.NotificationHandlingServiceAsync
{
    public interface INotificationAsyncResponseHandler : IHandleMessages<BaseMessage>
    {
        BaseMessage WaitForResponse(string id);
    }
}
