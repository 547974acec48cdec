using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.SupportClasses.Phone;
using log4net;
using NHibernate;
using Rebus.Bus;

namespace Dorneno.Kcs.Phone.Cisco
{
    /// <summary>
    /// Keeps the registered extensions (by the agent's session id) and their calls, starts the
    /// Finesse dialer and passes what it reports to the agents' phone hub, as the sibling
    /// connectors' call managers do.
    /// </summary>
    public class CallManager
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(CallManager));
        private static readonly Dictionary<string, ExtensionDto> _monitoredExtensions = new Dictionary<string, ExtensionDto>();
        private static readonly List<CallDto> _calls = new List<CallDto>();
        private static System.Timers.Timer _heartbeat;

        public CallManager(IBus bus)
        {
            Bus = bus;
        }

        public static IBus Bus { get; private set; }

        public static CiscoFinesse Dialer { get; private set; }

        public static Dictionary<string, ExtensionDto> MonitoredExtensions
        {
            get { return _monitoredExtensions; }
        }

        public static List<CallDto> Calls
        {
            get { return _calls; }
        }

        public void Run()
        {
            Dialer = new CiscoFinesse(this);
            Dialer.DialerEvent += Dialer_DialerEvent;
            if (HandlerSettings.EnableHeartbeat)
            {
                _heartbeat = new System.Timers.Timer(HandlerSettings.HeartbeatInterval);
                _heartbeat.Elapsed += (sender, e) => Dialer.KeepLive();
                _heartbeat.Start();
            }
        }

        public void Stop()
        {
            _heartbeat?.Stop();
            foreach (var sessionId in MonitoredExtensions.Keys.ToList())
            {
                Dialer?.Logout(sessionId);
            }
            MonitoredExtensions.Clear();
        }

        /// <summary>
        /// Keeps the extension for the session and logs its agent in at Finesse (REST and
        /// notifications); a failed log-in leaves nothing registered.
        /// </summary>
        public static bool RegisterPeer(ExtensionDto extension, string sessionId)
        {
            if (extension == null || string.IsNullOrEmpty(extension.Id) || string.IsNullOrEmpty(sessionId))
                return false;

            MonitoredExtensions[sessionId] = extension;
            if (Dialer.Init(sessionId))
                return true;

            Dialer.Logout(sessionId);
            MonitoredExtensions.Remove(sessionId);
            return false;
        }

        public static bool UnregisterPeer(string sessionId)
        {
            if (string.IsNullOrEmpty(sessionId) || !MonitoredExtensions.ContainsKey(sessionId))
                return false;

            Dialer.Logout(sessionId);
            var call = FindCall(MonitoredExtensions[sessionId].Id);
            if (call != null)
                Calls.Remove(call);
            return MonitoredExtensions.Remove(sessionId);
        }

        public static bool IsMonitoredExtension(string extensionId)
        {
            return !string.IsNullOrEmpty(extensionId) && MonitoredExtensions.Values.Any(e => string.Equals(e.Id, extensionId, StringComparison.OrdinalIgnoreCase));
        }

        public static ExtensionDto GetExtensionForUserName(string userName)
        {
            return MonitoredExtensions.Values.FirstOrDefault(e => string.Equals(e.LoginName, userName, StringComparison.OrdinalIgnoreCase));
        }

        public static CallDto FindCall(string extensionId)
        {
            return Calls.FirstOrDefault(c => string.Equals(c.Id, extensionId, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The call whose current or consulted dialog is the given one (same Finesse uri).</summary>
        public static CallDto FindCallByDialog(Dialog dialog)
        {
            if (dialog == null || string.IsNullOrEmpty(dialog.Url))
                return null;

            return Calls.FirstOrDefault(c => (c.CurrentCallReference as Dialog)?.Url == dialog.Url || (c.SecondaryCallReference as Dialog)?.Url == dialog.Url);
        }

        public static string GetSessionIdFromCallDto(CallDto callDto)
        {
            return callDto == null ? null : MonitoredExtensions.FirstOrDefault(p => string.Equals(p.Value.Id, callDto.Id, StringComparison.OrdinalIgnoreCase)).Key;
        }

        public static CallDto CreateCallDto(string extensionId, string number, CallStatusEnum status)
        {
            var callDto = new CallDto
            {
                Id = extensionId,
                CallId = Guid.NewGuid().ToString(),
                PhoneId = extensionId,
                Status = status,
                CallerId = new CallerIdDto { Id = number, RawCallerId = number, Resolved = false },
                Aliases = new List<string>(),
                StartDateTime = DateTime.Now,
                InvolvedExtensions = new List<ExtensionDto> { new ExtensionDto { Id = extensionId } }
            };
            return callDto;
        }

        /// <summary>Finesse answered 503: every registered agent is told it was logged out.</summary>
        public void PublishServerConnectionDown()
        {
            foreach (var sessionId in MonitoredExtensions.Keys.ToList())
            {
                var response = new UnregisterPeerResponse { LogoutBySystem = true, Success = true };
                AldevikBus.Send(Bus, HubQueueName.PHONE, response, GetHeaders(sessionId)).Wait();
            }
        }

        private void Dialer_DialerEvent(object subject, DialerEvent dialerEvent, string extensionId)
        {
            try
            {
                var dialog = subject as Dialog;
                if (dialog == null)
                    return;

                var extension = dialog.InvolvedExtension;
                if (extension == null)
                {
                    extension = MonitoredExtensions.Values.FirstOrDefault(e => e.Id == dialog.ToAddress || e.Id == dialog.FromAddress);
                }
                if (extension == null)
                    return;

                var call = FindCall(extension.Id);
                switch (dialerEvent)
                {
                    case DialerEvent.IncomingCall:
                        if (call != null && call.CurrentCallReference is Dialog && ((Dialog)call.CurrentCallReference).Url == dialog.Url)
                            break;
                        if (call != null)
                            Calls.Remove(call);
                        call = CreateCallDto(extension.Id, PhoneNumberParser.ParseNumber(dialog.FromAddress), CallStatusEnum.Ringing);
                        call.CallType = CallType.Incoming;
                        call.CurrentCallReference = dialog;
                        Calls.Add(call);
                        ResolveCallerId(call);
                        Publish(call, new NewCallEvent { Handler = typeof(CallManager).Namespace, CallDto = call });
                        break;
                    case DialerEvent.Dialing:
                    case DialerEvent.Connected:
                    case DialerEvent.PutOnHold:
                    case DialerEvent.Resuming:
                        if (call == null)
                            break;
                        call.CurrentCallReference = dialog;
                        call.Status = dialerEvent == DialerEvent.Dialing ? CallStatusEnum.Dialing
                            : dialerEvent == DialerEvent.PutOnHold ? CallStatusEnum.Hold : CallStatusEnum.Active;
                        Publish(call, new CallStatusChangedEvent { Handler = typeof(CallManager).Namespace, CallDto = call });
                        break;
                    case DialerEvent.CallTerminated:
                    case DialerEvent.CallFailed:
                        if (call == null)
                            break;
                        call.Status = dialerEvent == DialerEvent.CallFailed ? CallStatusEnum.Failed : CallStatusEnum.Terminated;
                        Calls.Remove(call);
                        Publish(call, new EndCallEvent { Handler = typeof(CallManager).Namespace, CallDto = call });
                        break;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>Sends the event to every session that has one of the call's extensions.</summary>
        private static void Publish(CallDto call, Dorneno.Kcs.Core.Messages.Message message)
        {
            object current = call.CurrentCallReference, secondary = call.SecondaryCallReference;
            call.CurrentCallReference = null;
            call.SecondaryCallReference = null;
            try
            {
                foreach (var pair in MonitoredExtensions.ToList())
                {
                    if (call.InvolvedExtensions.Any(e => string.Equals(e.Id, pair.Value.Id, StringComparison.OrdinalIgnoreCase)))
                        AldevikBus.Send(Bus, HubQueueName.PHONE, message, GetHeaders(pair.Key)).Wait();
                }
            }
            finally
            {
                call.CurrentCallReference = current;
                call.SecondaryCallReference = secondary;
            }
        }

        /// <summary>The caller is named from the Cdr's CallerId table, else anonymous.</summary>
        private static void ResolveCallerId(CallDto callDto)
        {
            callDto.CallerId.Anonymous = true;
            if (string.IsNullOrEmpty(callDto.CallerId.Id))
                return;

            using (var persistenceManager = new PersistenceManager())
            using (var pm = persistenceManager.CdrPersistenceManager())
            {
                IQuery query = pm.Session.CreateQuery("select cid from Dorneno.Kcs.Phone.Entities.CallerId cid where upper(cid.PhoneNumber)=:PhoneNumber");
                query.SetParameter<string>("PhoneNumber", callDto.CallerId.Id.ToUpperInvariant());
                var callerId = query.List<CallerId>().FirstOrDefault();
                if (callerId != null)
                {
                    callDto.CallerId.Anonymous = false;
                    callDto.CallerId.CallerDetails = new List<CallerInfoDto>
                    {
                        new CallerInfoDto { ObjectId = callerId.ObjectId, ObjectType = callerId.ObjectType, ObjectSource = callerId.ObjectSource, PhoneNumber = callerId.PhoneNumber }
                    };
                }
            }
        }

        private static Dictionary<string, string> GetHeaders(string sessionId)
        {
            return new Dictionary<string, string> { { "rbs2-corr-id", sessionId } };
        }
    }
}
