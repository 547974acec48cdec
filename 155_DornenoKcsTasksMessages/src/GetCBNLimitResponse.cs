/*
 * Returns one flag, which is also false when the handler never sets it.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region GetCBNLimitResponse
    [System.Serializable]
    public class GetCBNLimitResponse : Message
    {
        public GetCBNLimitResponse()
        {
        }

        public bool IsSlotAvailable { get; set; }
    }
    #endregion
}
