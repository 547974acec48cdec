/*
 * Contract for blocking until a reply with a given id arrives.
 */
using Dorneno.Integrations.ExternalData.Messages;

namespace Dorneno.Integrations.ExternalData.Common
{
    public interface IResponseHandler
    {
        BaseMessage WaitForResponse<T>(string id) where T : BaseMessage;
    }
}
