/*
 * Response to a forward; only the inherited ActionResponse members carry data.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region ForwardTaskResponse
    [System.Serializable]
    public class ForwardTaskResponse : ActionResponse
    {
        public ForwardTaskResponse()
        {
        }
    }
    #endregion
}
