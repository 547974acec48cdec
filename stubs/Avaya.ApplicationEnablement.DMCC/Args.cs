// Stand-in for the Avaya DMCC .NET SDK, which is not served here: the response and event arguments that the
// third-party call controller raises; ServiceProvider.cs fills them from the exchange link.
namespace Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController
{
    public class ResponseArgs : System.EventArgs
    {
        public string getError { get; internal set; }
        public object getUserState { get; internal set; }
    }

    public class EventArgsBase : System.EventArgs
    {
        public string getMonitorId { get; internal set; }
        public string getEventCause { get; internal set; }
    }

    public class AnswerCallResponseArgs : ResponseArgs
    {
    }

    public class ClearCallResponseArgs : ResponseArgs
    {
    }

    public class ClearConnectionResponseArgs : ResponseArgs
    {
    }

    public class ConferenceCallResponseArgs : ResponseArgs
    {
    }

    public class ConsultationCallResponseArgs : ResponseArgs
    {
        public CallIdentifier getInitiatedCallConnectionId { get; internal set; }
    }

    public class GetAgentStateResponseArgs : ResponseArgs
    {
        public AgentInfo getAgentInfo { get; internal set; }
    }

    public class HoldCallResponseArgs : ResponseArgs
    {
    }

    public class MakeCallResponseArgs : ResponseArgs
    {
        public CallIdentifier getCallingDeviceConnectionId { get; internal set; }
    }

    public class RetrieveCallResponseArgs : ResponseArgs
    {
    }

    public class SetAgentStateResponseArgs : ResponseArgs
    {
    }

    public class SingleStepTransferCallResponseArgs : ResponseArgs
    {
    }

    public class StartMonitorResponseArgs : ResponseArgs
    {
        public string getMonitorId { get; internal set; }
        public string getDeviceId { get; internal set; }
    }

    public class ThirdPartyCallControlStopMonitorResponseArgs : ResponseArgs
    {
    }

    public class TransferCallResponseArgs : ResponseArgs
    {
    }

    public class DeliveredEventEventArgs : EventArgsBase
    {
        public string getAlertingDeviceId { get; internal set; }
        public string getCalledDeviceId { get; internal set; }
        public string getCallingDeviceId { get; internal set; }
        public CallIdentifier getConnectionId { get; internal set; }
    }

    public class EstablishedEventArgs : EventArgsBase
    {
        public string getAnsweringDeviceId { get; internal set; }
        public string getCalledDeviceId { get; internal set; }
        public string getCallingDeviceId { get; internal set; }
        public CallIdentifier getEstablishedConnectionId { get; internal set; }
    }

    public class ConnectionClearedEventArgs : EventArgsBase
    {
        public string getReleasingDeviceId { get; internal set; }
        public CallIdentifier getDroppedConnectionId { get; internal set; }
    }

    public class HeldEventArgs : EventArgsBase
    {
        public string getHoldingDeviceId { get; internal set; }
        public CallIdentifier getHeldConnectionId { get; internal set; }
    }

    public class RetrievedEventArgs : EventArgsBase
    {
        public string getRetrievingDeviceId { get; internal set; }
        public CallIdentifier getRetrievedConnectionId { get; internal set; }
    }

    public class TransferredEventArgs : EventArgsBase
    {
        public string getTransferringDeviceId { get; internal set; }
        public string getTransferredDeviceId { get; internal set; }
    }

    public class DivertedEventEventArgs : EventArgsBase
    {
        public string getDivertingDeviceId { get; internal set; }
        public string getNewDestinationDeviceId { get; internal set; }
        public string getCallingDeviceId { get; internal set; }
    }

    public class FailedEventArgs : EventArgsBase
    {
        public string getFailingDeviceId { get; internal set; }
        public CallIdentifier getFailedConnectionId { get; internal set; }
    }

}

namespace Avaya.ApplicationEnablement.DMCC
{
    using Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController;

    public delegate void FailedEventHandler(object sender, FailedEventArgs e);
    public delegate void ThirdPartyCallControlStartMonitorResponseHandler(object sender, StartMonitorResponseArgs e);
    public delegate void ThirdPartyCallControlStopMonitorResponseHandler(object sender, ThirdPartyCallControlStopMonitorResponseArgs e);
    public delegate void EstablishedEventHandler(object sender, EstablishedEventArgs e);
    public delegate void ConnectionClearedEventHandler(object sender, ConnectionClearedEventArgs e);
    public delegate void HeldEventHandler(object sender, HeldEventArgs e);
    public delegate void RetrievedEventHandler(object sender, RetrievedEventArgs e);
    public delegate void DeliveredEventHandler(object sender, DeliveredEventEventArgs e);
    public delegate void TransferredEventHandler(object sender, TransferredEventArgs e);
    public delegate void DivertedEventHandler(object sender, DivertedEventEventArgs e);
    public delegate void MakeCallResponseHandler(object sender, MakeCallResponseArgs e);
    public delegate void AnswerCallResponseHandler(object sender, AnswerCallResponseArgs e);
    public delegate void HoldCallResponseHandler(object sender, HoldCallResponseArgs e);
    public delegate void SingleStepTransferCallResponseHandler(object sender, SingleStepTransferCallResponseArgs e);
    public delegate void ConsultationCallResponseHandler(object sender, ConsultationCallResponseArgs e);
    public delegate void RetrieveCallResponseHandler(object sender, RetrieveCallResponseArgs e);
    public delegate void TransferCallResponseHandler(object sender, TransferCallResponseArgs e);
    public delegate void ClearCallResponseHandler(object sender, ClearCallResponseArgs e);
    public delegate void ClearConnectionResponseHandler(object sender, ClearConnectionResponseArgs e);
    public delegate void SetAgentStateResponseHandler(object sender, SetAgentStateResponseArgs e);
    public delegate void GetAgentStateResponseHandler(object sender, GetAgentStateResponseArgs e);
    public delegate void ServerConnectionDownEventHandler(object sender, ServiceProvider.ServerConnectionDownEventArgs e);
    public delegate void SessionManagementStartMonitorResponseHandler(object sender, ServiceProvider.SessionManagementStartMonitorResponseArgs e);
    public delegate void SessionManagementStopMonitorResponseHandler(object sender, ServiceProvider.SessionManagementStopMonitorResponseArgs e);
    public delegate void StartApplicationSessionResponseHandler(object sender, ServiceProvider.StartApplicationSessionResponseArgs e);
    public delegate void StopApplicationSessionResponseHandler(object sender, ServiceProvider.StopApplicationSessionResponseArgs e);
}
