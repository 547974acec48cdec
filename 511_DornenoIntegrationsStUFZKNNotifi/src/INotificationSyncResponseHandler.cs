namespace Dorneno.Integrations.StUFZKN.NotificationHandlingServiceSync
{
    /// <summary>
    /// interface for NotificationResponseHandlerSync
    /// </summary>
    public interface INotificationSyncResponseHandler : global::NServiceBus.IHandleMessages<Base.Messages.BaseMessage>
    {
        /// <summary>
        /// Wait until we handled the given message
        /// </summary>
        Base.Messages.BaseMessage WaitForResponse(string id);
    }
}
