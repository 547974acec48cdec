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

        /// <summary>
        /// A token failure is always a failed action.
        /// </summary>
        public ActionResult ActionResult => ActionResult.Failed;
    }
}
