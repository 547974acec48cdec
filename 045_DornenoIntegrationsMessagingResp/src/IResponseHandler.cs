/*
 * Lets a caller block until a reply carrying a given correlation id arrives.
 */
using Dorneno.Integrations.Base.Messages;

namespace Dorneno.Integrations.Messaging.ResponseHandler
{
    public interface IResponseHandler
    {
        BaseMessage WaitForResponse<T>(string id) where T : BaseMessage;
    }
}
