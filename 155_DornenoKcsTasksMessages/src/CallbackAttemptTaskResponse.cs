/*
 * Response to a callback attempt; all outcome data comes from the inherited ActionResponse
 * members.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region CallbackAttemptTaskResponse
    [System.Serializable]
    public class CallbackAttemptTaskResponse : ActionResponse
    {
        public CallbackAttemptTaskResponse()
        {
        }
    }
    #endregion
}
