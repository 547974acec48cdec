/*
 * Declares waiting for the response that matches an id and returning it as a BaseMessage.
 */
using Dorneno.Integrations.Base.Messages;

namespace Dorneno.Integrations.Admin.Services
{
    public interface IResponseHandler
    {
        BaseMessage WaitForResponse(string id);
    }
}
