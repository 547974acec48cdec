/*
 * Contract for a dialer that sets up device monitoring, controls calls by session id, and raises
 * DialerEvent as call states change. Implementations are initialized through Init and shut down
 * through StopService.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Phone.Dtos;

namespace Dorneno.Kcs.Phone.Mitel
{
    public interface IDialerInterface
    {
        event DialerEventHandler DialerEvent;

        void Init();

        /// <summary>
        /// Returns a long phone id, the same type that StopMonitorOnDevice takes.
        /// </summary>
        long InitializePhone(string number);

        void StopMonitorOnDevice(long phoneId);

        void AnswerIncomingCall(string sessionId);

        void DialNumber(string sessionId, string number);

        void HoldCall(string sessionId);

        void HoldCall(CallDto callDto);

        void ResumeCall(string sessionId);

        void TerminateCall(string sessionId);

        void WarmTransfer(string sessionId, string number);

        void CancelCall(string sessionId, bool isEventFromHangup);

        void ConsultCall(CallDto callDto, string number, bool transferImmediately);

        /// <summary>
        /// Both connection ids are typed as object, so each implementation chooses their concrete
        /// type.
        /// </summary>
        void WarmTransferEnd(string sessionId, object heldConnectionId, object consultedConnectionId);

        void ColdTransfer(string sessionId, string number);

        void RejectIncomingCall(string sessionId);

        bool UpdatePhoneStatus(string sessionId, PhoneStatusEnum phoneStatusEnum);

        void StopService();

        long SessionId { get; set; }

        bool GetCurrentPhoneStatus(string phoneId, string extension);
    }
}
