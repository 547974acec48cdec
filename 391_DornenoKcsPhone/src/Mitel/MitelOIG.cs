using System;
using System.Threading;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Mitel.AdvEventHandlerService;
using Dorneno.Kcs.Phone.Mitel.CallHandler;
using Dorneno.Kcs.Phone.Mitel.Services;
using log4net;

namespace Dorneno.Kcs.Phone.Mitel
{
    /// <summary>
    /// The dialer on the Mitel Open Integration Gateway: it logs the application in at the OIG
    /// (MITELOIGSERVER, host[:port]) for the voice business server, monitors the extensions'
    /// devices, drives their calls through the call handler service and raises the events it
    /// fetches from the event handler service as dialer events. A call's connection reference is
    /// the MitelConnectionId of its last event; calls are addressed by their global call id.
    /// </summary>
    public class MitelOIG : IDialerInterface
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(MitelOIG));
        private readonly ConnectionService _connection = new ConnectionService();
        private readonly CallHandlerService _callHandler = new CallHandlerService();
        private readonly AdvEventHandlerService.AdvEventHandlerService _events = new AdvEventHandlerService.AdvEventHandlerService();
        private volatile bool _running;

        public event DialerEventHandler DialerEvent;

        public long SessionId { get; set; }

        public void Init()
        {
            try
            {
                foreach (var client in new System.Web.Services.Protocols.SoapHttpClientProtocol[] { _connection, _callHandler, _events })
                {
                    client.Url = ServerUrl(client.Url);
                }
                SessionId = _connection.login(HandlerSettings.MitelApplicationName, HandlerSettings.MitelApplicationPassword,
                    HandlerSettings.CompanyName, HandlerSettings.CompanyPassword, HandlerSettings.IcpServer);
                _logger.DebugFormat("Logged in at the OIG, session {0}", SessionId);
                _running = true;
                new Thread(ReceiveEvents) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>The service's address on the configured OIG server.</summary>
        private static string ServerUrl(string url)
        {
            if (string.IsNullOrEmpty(HandlerSettings.MitelOigServer)) return url;
            var server = HandlerSettings.MitelOigServer.Split(':');
            var builder = new UriBuilder(url) { Host = server[0] };
            if (server.Length > 1) builder.Port = int.Parse(server[1]);
            return builder.Uri.ToString();
        }

        private void ReceiveEvents()
        {
            while (_running)
            {
                try
                {
                    var messages = _events.advGetEvents(SessionId, 10000) ?? new advEventMsg[0];
                    foreach (var message in messages)
                    {
                        Raise(message);
                    }
                }
                catch (Exception ex)
                {
                    if (!_running) return;
                    _logger.Error(ex);
                    Thread.Sleep(2000);
                }
            }
        }

        private void Raise(advEventMsg message)
        {
            var connection = MitelConnectionId.From(message);
            Mitel.DialerEvent dialerEvent;
            switch (message.EventType)
            {
                case advEventMsgEventType.ORIGINATED: dialerEvent = Mitel.DialerEvent.Dialing; break;
                case advEventMsgEventType.DELIVERED: dialerEvent = Mitel.DialerEvent.IncomingCall; break;
                case advEventMsgEventType.ESTABLISHED:
                case advEventMsgEventType.RETRIEVED: dialerEvent = Mitel.DialerEvent.Connected; break;
                case advEventMsgEventType.HELD: dialerEvent = Mitel.DialerEvent.PutOnHold; break;
                case advEventMsgEventType.CONNECTION_CLEARED: dialerEvent = Mitel.DialerEvent.CallTerminated; break;
                case advEventMsgEventType.TRANSFERRED: dialerEvent = Mitel.DialerEvent.ColdTransferTransferred; break;
                case advEventMsgEventType.FAILED: dialerEvent = Mitel.DialerEvent.CallFailed; break;
                case advEventMsgEventType.DO_NOT_DISTURB_SET: dialerEvent = Mitel.DialerEvent.DoNotDisturbSet; break;
                case advEventMsgEventType.DO_NOT_DISTURB_CLEARED: dialerEvent = Mitel.DialerEvent.DoNotDisturbCleared; break;
                case advEventMsgEventType.OUT_OF_SERVICE: dialerEvent = Mitel.DialerEvent.OutOfService; break;
                case advEventMsgEventType.ACD_CALL_DELIVERED: dialerEvent = Mitel.DialerEvent.AcdCallDelivered; break;
                default: return;
            }
            _logger.DebugFormat("OIG event {0} on {1}, call {2}", message.EventType, message.ObjectId, message.GlobalCallId);
            DialerEvent?.Invoke(connection, dialerEvent, connection.ObjectId.ToString());
        }

        public long InitializePhone(string number)
        {
            try
            {
                return _callHandler.monitorObject(SessionId, number);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return 0;
            }
        }

        public void StopMonitorOnDevice(long phoneId)
        {
            Try(() => _callHandler.stopMonitor(SessionId, phoneId));
        }

        public void AnswerIncomingCall(string sessionId)
        {
            OnCall(sessionId, (device, call) => _callHandler.answerCall(SessionId, device, call.CurrentGlobalCallId));
        }

        public void DialNumber(string sessionId, string number)
        {
            var device = Device(sessionId);
            if (device != 0) Try(() => _callHandler.makeCall(SessionId, device, number));
        }

        public void HoldCall(string sessionId)
        {
            OnCall(sessionId, (device, call) => _callHandler.holdCall(SessionId, device, call.CurrentGlobalCallId));
        }

        public void HoldCall(CallDto callDto)
        {
            var call = callDto?.CurrentCallReference as MitelConnectionId;
            if (call != null) Try(() => _callHandler.holdCall(SessionId, call.ObjectId, call.CurrentGlobalCallId));
        }

        public void ResumeCall(string sessionId)
        {
            OnCall(sessionId, (device, call) => _callHandler.retrieveCall(SessionId, device, call.CurrentGlobalCallId));
        }

        public void TerminateCall(string sessionId)
        {
            OnCall(sessionId, (device, call) => _callHandler.clearCall(SessionId, device, call.CurrentGlobalCallId));
        }

        public void RejectIncomingCall(string sessionId)
        {
            TerminateCall(sessionId);
        }

        public void WarmTransfer(string sessionId, string number)
        {
            OnCall(sessionId, (device, call) => _callHandler.consultCall(SessionId, device, call.CurrentGlobalCallId, number));
        }

        /// <summary>
        /// Ends a consultation: the consulted leg is cleared and the original call taken back;
        /// after a hangup of the consulted party only the original call is taken back.
        /// </summary>
        public void CancelCall(string sessionId, bool isEventFromHangup)
        {
            var callDto = Call(sessionId);
            var device = Device(sessionId);
            var consulted = callDto?.SecondaryCallReference as MitelConnectionId;
            var held = callDto?.CurrentCallReference as MitelConnectionId;
            if (!isEventFromHangup && consulted != null) Try(() => _callHandler.clearCall(SessionId, device, consulted.CurrentGlobalCallId));
            if (held != null) Try(() => _callHandler.retrieveCall(SessionId, device, held.CurrentGlobalCallId));
        }

        /// <summary>Consults the number on the call's device; a transfer that is to follow at once is made blind.</summary>
        public void ConsultCall(CallDto callDto, string number, bool transferImmediately)
        {
            var call = callDto?.CurrentCallReference as MitelConnectionId;
            if (call == null) return;
            if (transferImmediately)
                Try(() => _callHandler.blindTransfer(SessionId, call.ObjectId, call.CurrentGlobalCallId, number));
            else
                Try(() => _callHandler.consultCall(SessionId, call.ObjectId, call.CurrentGlobalCallId, number));
        }

        public void WarmTransferEnd(string sessionId, object heldConnectionId, object consultedConnectionId)
        {
            var held = heldConnectionId as MitelConnectionId;
            var consulted = consultedConnectionId as MitelConnectionId;
            var device = Device(sessionId);
            if (held != null && consulted != null && device != 0)
                Try(() => _callHandler.transferCall(SessionId, device, held.CurrentGlobalCallId, consulted.CurrentGlobalCallId));
        }

        public void ColdTransfer(string sessionId, string number)
        {
            OnCall(sessionId, (device, call) => _callHandler.blindTransfer(SessionId, device, call.CurrentGlobalCallId, number));
        }

        /// <summary>Busy sets do-not-disturb on the extension's device; any other status clears it.</summary>
        public bool UpdatePhoneStatus(string sessionId, PhoneStatusEnum phoneStatusEnum)
        {
            var device = Device(sessionId);
            return device != 0 && Try(() => _callHandler.setDoNotDisturb(SessionId, device, phoneStatusEnum == PhoneStatusEnum.Busy));
        }

        /// <summary>True when do-not-disturb is set on the device.</summary>
        public bool GetCurrentPhoneStatus(string phoneId, string extension)
        {
            long device;
            if (!long.TryParse(phoneId, out device)) return false;
            try
            {
                return _callHandler.getDoNotDisturb(SessionId, device);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return false;
            }
        }

        public void StopService()
        {
            _running = false;
            Try(() => _connection.logout(SessionId));
        }

        private static long Device(string sessionId)
        {
            ExtensionDto extension;
            long device;
            return sessionId != null && CallManager.MonitoredExtensions.TryGetValue(sessionId, out extension) && long.TryParse(extension.PhoneId, out device) ? device : 0;
        }

        private static CallDto Call(string sessionId)
        {
            ExtensionDto extension;
            return sessionId != null && CallManager.MonitoredExtensions.TryGetValue(sessionId, out extension) ? CallManager.FindCall(extension.Id) : null;
        }

        private void OnCall(string sessionId, Action<long, MitelConnectionId> action)
        {
            var call = Call(sessionId)?.CurrentCallReference as MitelConnectionId;
            var device = Device(sessionId);
            if (call != null && device != 0) Try(() => action(device, call));
        }

        private static bool Try(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return false;
            }
        }
    }
}
