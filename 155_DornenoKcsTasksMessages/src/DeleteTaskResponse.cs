/*
 * Response to a task deletion; only the inherited ActionResponse members carry data.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region DeleteTaskResponse
    [System.Serializable]
    public class DeleteTaskResponse : ActionResponse
    {
        public DeleteTaskResponse()
        {
        }
    }
    #endregion
}
