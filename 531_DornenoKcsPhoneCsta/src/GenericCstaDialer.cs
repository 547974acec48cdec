/*
 * Abstract base for PBX dialers. It declares call control by session id, device monitoring in two
 * overload pairs, phone status updates and the Init and Dispose lifecycle. It adds Manager and
 * PbxType properties for callers to set, and holds no behavior of its own.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Phone.Dtos;

namespace Dorneno.Kcs.Phone.Csta
{
    public abstract class GenericCstaDialer : IDisposable
    {
        public abstract void AnswerIncomingCall(string sessionId);
        public abstract void CancelCall(string sessionId);
        public abstract void ColdTransfer(string sessionId, string number);
        public abstract void DialNumber(string sessionId, string number);
        public abstract void Dispose();
        public abstract string GetCallIdFromConnectionId(object connectionId);
        public abstract void HoldCall(string sessionId);
        public abstract void Init();
        public abstract void RejectIncomingCall(string sessionId);
        /// <summary>
        /// The default for waitReponse is bound at the call site from the declared type, so calls
        /// through this base type get false unless they pass a value.
        /// </summary>
        public abstract void ResumeCall(string sessionId, bool waitReponse = false);
        public abstract bool StartMonitorOnDevice(string number, string sessionId);
        public abstract void StopMonitorOnDevice(Object monitorCrossRefId);
        public abstract void TerminateCall(string sessionId);
        public abstract void WarmTransfer(string sessionId, string number);
        public abstract void WarmTransferEnd(string sessionId);
        public abstract bool UpdatePhoneStatus(string sessionId, PhoneStatusEnum phoneStatusEnum);
        public abstract void StartMonitorOnDevice(String number);
        /// <summary>
        /// A call with a string argument picks this overload over the object one, because overload
        /// resolution prefers the more specific parameter type.
        /// </summary>
        public abstract void StopMonitorOnDevice(String number);


        public CallManager Manager { get; set; }
        public String PbxType { get; set; }
    }
}
