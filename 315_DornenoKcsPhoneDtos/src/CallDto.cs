/*
 * Declares the call data the phone module passes around: a CallDto holding caller identity,
 * participants, status, direction and call references, plus the two enums it uses. Many enum names
 * are aliases that share a value with a canonical member, so differently spelled status or
 * direction names resolve to the same state.
 */
using Dorneno.Kcs.Core.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Phone.Dtos
{
    /// <summary>
    /// Incoming is 0 and Outgoing is 1, and every alias reuses one of these values, so converting
    /// an aliased value back to text may return any of its names.
    /// </summary>
    [Serializable]
    public enum CallType {
        Incoming,
        Outgoing,
        INBOUND = Incoming,
        OUTBOUND = Outgoing,
        OUTGOING = Outgoing,
        Outbound = Outgoing,
        OutgoingCall = Outgoing,
        OutBound = Outgoing,
        InBound = Incoming,
        outgoing = Outgoing,
        /// <summary>
        /// WarmConsultationCall has no initializer, so it takes the preceding member's value plus
        /// one: outgoing is 1, which makes this 2, a third distinct direction.
        /// </summary>
        WarmConsultationCall
    }
    /// <summary>
    /// The canonical states run from Active (0) to Cancelled (13), and every later name is an
    /// alias, so Status == CallStatusEnum.Connected is true for Active. Held and held are separate
    /// names because enum name lookup is case-sensitive by default, and both map to Hold.
    /// </summary>
    [Serializable]
    public enum CallStatusEnum
    {
        Active,
        Hold,
        Ringing,
        Terminated,
        Inactive,
        Dialing,
        Transfer,
        IncomingTransfer,
        Unhold,
        AttendedTransfer,
        Failed,
        Busy,
        NotReachable,
        Cancelled,
        Connected = Active,
        OnHold = Hold,
        Retrieved = Unhold,
        Disconnected = Terminated,
        DIALING = Dialing,
        WARM_TRANSFERRING = AttendedTransfer,
        Transferred = Transfer,
        Established = Active,
        Ended = Terminated,
        BlindTransfer = Transfer,
        End = Terminated,
        ON_HOLD = Hold,
        CONSULT = AttendedTransfer,
        CONNECTING = Dialing,
        Timeout = NotReachable,
        IncomingCall = Ringing,
        Transfered = Transfer,
        Held = Hold,
        Completed = Terminated,
        held = Hold,
        released = Terminated,
        requested = Dialing,
        warm_consult = AttendedTransfer,
        WarmTransferring = AttendedTransfer,
        WarmTransfer = AttendedTransfer,
        ConsultationInitiated = AttendedTransfer,
        ColdTransfer = Transfer,
        Initiated = Dialing,
        Unreachable = NotReachable,
    }
    [Serializable]
    [Dorneno.Kcs.Core.Global.Schema(Dorneno.Kcs.Core.Global.ClassType.Model)]
    public class CallDto : BaseDto
    {
        public List<string> Aliases;
        public CallerIdDto CallerId;
        public DateTime StartDateTime;

        /// <summary>
        /// Participants in the call
        /// </summary>
        public List<ExtensionDto> InvolvedExtensions;

        /// <summary>
        /// Session state
        /// </summary>
        public CallStatusEnum Status;
        
        /// <summary>
        /// If never assigned, Status and ServerCallStatus hold 0 and read as Active, and CallType
        /// likewise reads as Incoming.
        /// </summary>
        public CallStatusEnum ServerCallStatus;

        public string HoldId;
        public string PhoneId;

        public CallType CallType;
        public string TargetId;
        public string ClientId;
        public bool IsCustomerHangedUp;

        public object CurrentCallReference;
        public object SecondaryCallReference;

        public string CallId;
        public string HandlerId;
        public string CalledId;
    }
}
