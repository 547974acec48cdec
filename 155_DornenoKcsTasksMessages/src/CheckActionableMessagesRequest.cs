/*
 * Carries only the members inherited from Message and declares no fields of its own.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region CheckActionableMessagesRequest
    [System.Serializable]
    public class CheckActionableMessagesRequest : Message
    {
        public CheckActionableMessagesRequest()
        {
        }
    }
    #endregion
}
