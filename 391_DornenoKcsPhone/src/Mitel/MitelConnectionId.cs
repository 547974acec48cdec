using Dorneno.Kcs.Phone.Mitel.AdvEventHandlerService;

namespace Dorneno.Kcs.Phone.Mitel
{
    /// <summary>
    /// A call at a monitored device as the OIG reports it: the device (its OIG object id), the
    /// call's global id and parties, and the event's cause. It is kept on the call as its
    /// connection reference.
    /// </summary>
    public class MitelConnectionId
    {
        public long ObjectId { get; set; }
        public string CurrentGlobalCallId { get; set; }
        public string CallerId { get; set; }
        public string CalledId { get; set; }
        public string DialledNumber { get; set; }
        public string OriginalCallingNumber { get; set; }
        public string TransferredFrom { get; set; }
        public advEventMsgCallEventCause CallEventCause { get; set; }

        internal static MitelConnectionId From(advEventMsg message)
        {
            return new MitelConnectionId
            {
                ObjectId = message.ObjectId,
                CurrentGlobalCallId = message.GlobalCallId,
                CallerId = message.CallingNumber,
                CalledId = message.CalledNumber,
                DialledNumber = message.DialledNumber,
                OriginalCallingNumber = message.OriginalCallingNumber,
                TransferredFrom = message.TransferredFrom,
                CallEventCause = message.CallEventCause,
            };
        }
    }
}
