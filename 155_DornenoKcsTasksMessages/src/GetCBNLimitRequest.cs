/*
 * Asks about a slot at StartTime for one handler, named by id and type; the reply is the
 * IsSlotAvailable flag of GetCBNLimitResponse.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region GetCBNLimitRequest
    [System.Serializable]
    public partial class GetCBNLimitRequest : Message
    {
        public string HandlerId { get; set; }
        public string HandlerType { get; set; }
        public DateTime StartTime { get; set; }

        public GetCBNLimitRequest()
        {
        }

        /// <summary>
        /// Sets all three values. HandlerType is a free string, so no set of allowed types is
        /// enforced here.
        /// </summary>
        public GetCBNLimitRequest(string handlerId,
                                  string handlerType,
                                  DateTime startTime)
        {
            HandlerId = handlerId;
            HandlerType = handlerType;
            StartTime = startTime;
        }
    }
    #endregion
}
