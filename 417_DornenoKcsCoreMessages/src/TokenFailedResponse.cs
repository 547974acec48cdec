using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Messages
{
    [NoTransaction]
    [NoAuthenticationRequired]
    public class TokenFailedResponse : Message
    {
        public TokenFailedResponse()
        {
        }
    }
}
