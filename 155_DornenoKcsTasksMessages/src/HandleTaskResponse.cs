/*
 * Response to handling one task; only the inherited ActionResponse members carry data.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region HandleTaskResponse
    [System.Serializable]
    public class HandleTaskResponse : ActionResponse
    {
        public HandleTaskResponse()
        {
        }
    }
    #endregion
}
