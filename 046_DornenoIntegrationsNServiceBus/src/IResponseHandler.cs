/*
 * Defines a message handler whose callers can block until a matching response arrives.
 */
namespace Dorneno.Integrations.NServiceBus
{
    #region

    using Base.Messages;
    using global::NServiceBus;

    #endregion

    public interface IResponseHandler : IHandleMessages<BaseMessage>
    {
        BaseMessage WaitForResponse<T>(string id) where T : BaseMessage;
    }
}
