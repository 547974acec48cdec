/*
 * Call-control contract keyed by session id. It covers dialing, answering, rejecting, cancelling
 * and ending calls, hold and resume, cold transfers, and warm transfers that WarmTransferEnd
 * closes with the held and consulted connection ids. Monitoring can start with or without a
 * session id, and StopMonitorOnDevice takes a cross-reference id.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Phone.Dtos;

namespace Dorneno.Kcs.Phone.Csta
{
    public interface IDialerInterface
    {
        void Init();
        void AnswerIncomingCall(string sessionId);
        void ColdTransfer(string sessionId, string number);
        void DialNumber(string sessionId, string number);
        void HoldCall(string sessionId);
        void RejectIncomingCall(string sessionId);
        void ResumeCall(string sessionId, bool waitResponse = false);
        void TerminateCall(string sessionId);
        void WarmTransfer(string sessionId, string number);
        void WarmTransferEnd(object heldConnectionId, object consultedConnectionId, string sessionId);
        void Dispose();
        bool StartMonitorOnDevice(string number, string sessionId);
        void StopMonitorOnDevice(string monitorCrossRefId);
        void CancelCall(string sessionId);
        void StartMonitorOnDevice(string number);
    }
}
