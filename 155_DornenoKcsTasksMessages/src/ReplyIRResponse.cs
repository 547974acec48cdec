/*
 * Response to a reply; only the inherited ActionResponse members carry data.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region ReplyIRResponse
    [System.Serializable]
    public class ReplyIRResponse : ActionResponse
    {
        public ReplyIRResponse()
        {
        }
    }
    #endregion
}
