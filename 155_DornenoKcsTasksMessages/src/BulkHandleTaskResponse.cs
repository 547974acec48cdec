/*
 * Response to a bulk handle request; it adds nothing to ActionResponse, whose members carry the
 * result.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region BulkHandleTaskResponse
    [System.Serializable]
    public class BulkHandleTaskResponse : ActionResponse
    {
        public BulkHandleTaskResponse()
        {
        }
    }
    #endregion
}
