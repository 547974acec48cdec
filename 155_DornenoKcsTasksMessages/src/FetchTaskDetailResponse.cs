/*
 * Task-specific name for the shared FetchDetailResponse; all of its fields come from that base
 * type.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region FetchTaskDetailResponse
    [System.Serializable]
    public class FetchTaskDetailResponse : FetchDetailResponse
    {
        public FetchTaskDetailResponse()
        {
        }
    }
    #endregion
}
