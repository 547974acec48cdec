// Stand-in for the Avaya DMCC .NET SDK, which is not served here: the third-party call controller sends
// its requests over the service provider's link and raises the responses and call events that come back.
using System;

namespace Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController
{
    public enum AgentState { READY, NOT_READY, WORK_NOT_READY, NULL, BUSY }

    public enum RequestedAgentState { AVAILABLE, LOGGED_IN, LOGGED_OUT, NOT_READY, WORK_NOT_READY }

    public enum WorkMode { NONE, AFTER_CALL_WORK, AUXILIARY_WORK, AUTO_IN, MANUAL_IN }

    public class AgentInfo
    {
        public AgentState getAgentState { get; internal set; }
        public string getReasonCode { get; internal set; }
    }

    public class SetAgentStateParameters
    {
        public string Device { get; set; }
        public string Group { get; set; }
        public bool EnablePending { get; set; }
        public WorkMode WorkMode { get; set; }
        public RequestedAgentState RequestedAgentState { get; set; }
        public short ReasonCode { get; set; }
    }

    public class ThirdPartyCallControlEvents
    {
        public ThirdPartyCallControlEvents(bool all)
        {
            All = all;
        }

        public bool All { get; }
    }

    public class CallIdentifier
    {
        public CallIdentifier(string deviceId, string callId)
        {
            getDeviceIdAsString = deviceId;
            getCallId = callId;
        }

        public string getCallId { get; }
        public string getDeviceIdAsString { get; }
    }

    public class ThirdPartyCallControl
    {
        private readonly ServiceProvider _provider;

        internal ThirdPartyCallControl(ServiceProvider provider)
        {
            _provider = provider;
        }

        public event FailedEventHandler OnFailedEvent;
        public event ThirdPartyCallControlStartMonitorResponseHandler OnStartMonitorResponse;
        public event ThirdPartyCallControlStopMonitorResponseHandler OnStopMonitorResponse;
        public event EstablishedEventHandler OnEstablishedEvent;
        public event ConnectionClearedEventHandler OnConnectionClearedEvent;
        public event HeldEventHandler OnHeldEvent;
        public event RetrievedEventHandler OnRetrievedEvent;
        public event DeliveredEventHandler OnDeliveredEvent;
        public event TransferredEventHandler OnTransferredEvent;
        public event DivertedEventHandler OnDivertedEvent;
        public event MakeCallResponseHandler OnMakeCallResponse;
        public event AnswerCallResponseHandler OnAnswerCallResponse;
        public event HoldCallResponseHandler OnHoldCallResponse;
        public event SingleStepTransferCallResponseHandler OnSingleStepTransferCallResponse;
        public event ConsultationCallResponseHandler OnConsultationCallResponse;
        public event RetrieveCallResponseHandler OnRetrieveCallResponse;
        public event TransferCallResponseHandler OnTransferCallResponse;
        public event ClearCallResponseHandler OnClearCallResponse;
        public event ClearConnectionResponseHandler OnClearConnectionResponse;
        public event SetAgentStateResponseHandler OnSetAgentStateResponse;
        public event GetAgentStateResponseHandler OnGetAgentStateResponse;

        public void StartMonitor(string deviceId, ThirdPartyCallControlEvents events, object userState) => _provider.Send("StartMonitor", userState, deviceId, deviceId);
        public void StopMonitor(string monitorId, object userState) => _provider.Send("StopMonitor", userState, null, monitorId);
        public void MakeCall(string callingDevice, string calledDirectoryNumber, object userState) => _provider.Send("MakeCall", userState, callingDevice, callingDevice, calledDirectoryNumber);
        public void AnswerCall(CallIdentifier call, object userState) => Send("AnswerCall", call, userState);
        public void HoldCall(CallIdentifier call, object userState) => Send("HoldCall", call, userState);
        public void RetrieveCall(CallIdentifier call, object userState) => Send("RetrieveCall", call, userState);
        public void ClearCall(CallIdentifier call, object userState) => Send("ClearCall", call, userState);
        public void ClearConnection(CallIdentifier call, object userState) => Send("ClearConnection", call, userState);
        public void SingleStepTransferCall(CallIdentifier call, string to, object userState) => Send("SingleStepTransferCall", call, userState, to);
        public void ConsultationCall(CallIdentifier call, string to, object userState) => Send("ConsultationCall", call, userState, to);
        public void GetAgentState(string deviceId, object userState) => _provider.Send("GetAgentState", userState, deviceId, deviceId);

        public void TransferCall(CallIdentifier heldCall, CallIdentifier activeCall, object userState)
        {
            _provider.Send("TransferCall", userState, heldCall?.getDeviceIdAsString, heldCall?.getDeviceIdAsString, heldCall?.getCallId,
                activeCall?.getDeviceIdAsString, activeCall?.getCallId);
        }

        public void SetAgentState(SetAgentStateParameters parameters, object userState)
        {
            _provider.Send("SetAgentState", userState, parameters.Device, parameters.Device, parameters.RequestedAgentState.ToString(),
                parameters.WorkMode.ToString(), parameters.ReasonCode.ToString());
        }

        private void Send(string operation, CallIdentifier call, object userState, params string[] more)
        {
            if (call == null) throw new ArgumentNullException(nameof(call));
            var args = new string[more.Length + 2];
            args[0] = call.getDeviceIdAsString;
            args[1] = call.getCallId;
            more.CopyTo(args, 2);
            _provider.Send(operation, userState, call.getDeviceIdAsString, args);
        }

        internal void RaiseResponse(string operation, object userState, string device, string error, string value, string value2)
        {
            switch (operation)
            {
                case "StartMonitor": OnStartMonitorResponse?.Invoke(this, new StartMonitorResponseArgs { getError = error, getUserState = userState, getMonitorId = value, getDeviceId = device }); break;
                case "StopMonitor": OnStopMonitorResponse?.Invoke(this, new ThirdPartyCallControlStopMonitorResponseArgs { getError = error, getUserState = userState }); break;
                case "MakeCall": OnMakeCallResponse?.Invoke(this, new MakeCallResponseArgs { getError = error, getUserState = userState, getCallingDeviceConnectionId = value == null ? null : new CallIdentifier(device, value) }); break;
                case "ConsultationCall": OnConsultationCallResponse?.Invoke(this, new ConsultationCallResponseArgs { getError = error, getUserState = userState, getInitiatedCallConnectionId = value == null ? null : new CallIdentifier(device, value) }); break;
                case "AnswerCall": OnAnswerCallResponse?.Invoke(this, new AnswerCallResponseArgs { getError = error, getUserState = userState }); break;
                case "HoldCall": OnHoldCallResponse?.Invoke(this, new HoldCallResponseArgs { getError = error, getUserState = userState }); break;
                case "RetrieveCall": OnRetrieveCallResponse?.Invoke(this, new RetrieveCallResponseArgs { getError = error, getUserState = userState }); break;
                case "ClearCall": OnClearCallResponse?.Invoke(this, new ClearCallResponseArgs { getError = error, getUserState = userState }); break;
                case "ClearConnection": OnClearConnectionResponse?.Invoke(this, new ClearConnectionResponseArgs { getError = error, getUserState = userState }); break;
                case "SingleStepTransferCall": OnSingleStepTransferCallResponse?.Invoke(this, new SingleStepTransferCallResponseArgs { getError = error, getUserState = userState }); break;
                case "TransferCall": OnTransferCallResponse?.Invoke(this, new TransferCallResponseArgs { getError = error, getUserState = userState }); break;
                case "SetAgentState": OnSetAgentStateResponse?.Invoke(this, new SetAgentStateResponseArgs { getError = error, getUserState = userState }); break;
                case "GetAgentState":
                    AgentState state;
                    Enum.TryParse(value, out state);
                    OnGetAgentStateResponse?.Invoke(this, new GetAgentStateResponseArgs { getError = error, getUserState = userState, getAgentInfo = new AgentInfo { getAgentState = state, getReasonCode = value2 } });
                    break;
            }
        }

        internal void RaiseEvent(string name, string monitorId, string cause, string callId, string device, string device2, string device3)
        {
            var call = callId == null ? null : new CallIdentifier(device, callId);
            switch (name)
            {
                case "Delivered": OnDeliveredEvent?.Invoke(this, new DeliveredEventEventArgs { getMonitorId = monitorId, getEventCause = cause, getConnectionId = call, getAlertingDeviceId = device, getCallingDeviceId = device2, getCalledDeviceId = device3 }); break;
                case "Established": OnEstablishedEvent?.Invoke(this, new EstablishedEventArgs { getMonitorId = monitorId, getEventCause = cause, getEstablishedConnectionId = call, getAnsweringDeviceId = device, getCallingDeviceId = device2, getCalledDeviceId = device3 }); break;
                case "ConnectionCleared": OnConnectionClearedEvent?.Invoke(this, new ConnectionClearedEventArgs { getMonitorId = monitorId, getEventCause = cause, getDroppedConnectionId = call, getReleasingDeviceId = device }); break;
                case "Held": OnHeldEvent?.Invoke(this, new HeldEventArgs { getMonitorId = monitorId, getEventCause = cause, getHeldConnectionId = call, getHoldingDeviceId = device }); break;
                case "Retrieved": OnRetrievedEvent?.Invoke(this, new RetrievedEventArgs { getMonitorId = monitorId, getEventCause = cause, getRetrievedConnectionId = call, getRetrievingDeviceId = device }); break;
                case "Transferred": OnTransferredEvent?.Invoke(this, new TransferredEventArgs { getMonitorId = monitorId, getEventCause = cause, getTransferringDeviceId = device, getTransferredDeviceId = device2 }); break;
                case "Diverted": OnDivertedEvent?.Invoke(this, new DivertedEventEventArgs { getMonitorId = monitorId, getEventCause = cause, getDivertingDeviceId = device, getNewDestinationDeviceId = device2, getCallingDeviceId = device3 }); break;
                case "Failed": OnFailedEvent?.Invoke(this, new FailedEventArgs { getMonitorId = monitorId, getEventCause = cause, getFailedConnectionId = call, getFailingDeviceId = device }); break;
            }
        }
    }
}
