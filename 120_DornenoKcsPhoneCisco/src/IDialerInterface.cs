using Dorneno.Kcs.Phone.Dtos;

namespace Dorneno.Kcs.Phone.Cisco
{
    /// <summary>
    /// The call control the handlers and the call manager use, keyed by the agent's session id.
    /// </summary>
    public interface IDialerInterface
    {
        event DialerEventHandler DialerEvent;

        bool Init(string sessionId);
        void AnswerIncomingCall(string sessionId);
        void ColdTransfer(string sessionId, string number);
        void DialNumber(string sessionId, string number);
        void HoldCall(string sessionId);
        void RejectIncomingCall(string sessionId);
        void ResumeCall(string sessionId);
        void TerminateCall(string sessionId);
        void CancelCall(string sessionId);
        void WarmTransfer(string sessionId, string number);
        void WarmTransferAfterUnhold(string sessionId, CallDto callDto);
        void WarmTransferEnd(string sessionId, object heldDialog, object consultedDialog);
        void Logout(string sessionId);
        bool UpdatePhoneStatus(string sessionId, Core.Global.PhoneStatusEnum phoneStatusEnum);
        void KeepLive();
        void Dispose();
    }
}
