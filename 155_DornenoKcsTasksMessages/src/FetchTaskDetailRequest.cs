/*
 * Task-specific name for the shared FetchDetailRequest; all of its fields come from that base
 * type.
 */
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Tasks.Messages
{
    #region FetchTaskDetailRequest
    [System.Serializable]
    public class FetchTaskDetailRequest : FetchDetailRequest
    {
        public FetchTaskDetailRequest()
        {
        }
    }
    #endregion
}
