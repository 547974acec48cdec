/*
 * Turns third-party call-control events (ringing, dialing, established, held, retrieved, hangup,
 * failed, transferred) into CallDto state changes, and sends them as bus messages to the client
 * sessions whose extensions are monitored. All state is static and shared: extensions and user
 * names keyed by session id, active calls keyed by extension id, pending consultations, and
 * transfer sessions. The constructor must run before any static member is used, because it sets
 * the logger and bus. Run then creates the dialer that registration, monitoring and call control
 * go through. Registration changes are persisted to a monitor-extension file, and phone-status
 * extensions have a file of their own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.SupportClasses.Phone;
using log4net;
using log4net.Core;
using NHibernate;
using Rebus.Bus;

namespace Dorneno.Kcs.Phone.AvayaAES
{
    public class CallManager
    {
        /// <summary>
        /// Assigned only in the constructor, yet static members such as RegisterPeer and FindCall
        /// dereference it, so an instance must be constructed first.
        /// </summary>
        private static ILog _logger;
        private static IBus _bus;
        /// <summary>
        /// Created in Run. Static helpers such as RegisterPeer, RemoveDuplicateExtension and
        /// FindPhoneStatusExtensionByMonitorId call through it, so they throw
        /// NullReferenceException before Run has executed.
        /// </summary>
        public static AvayaDialer Dialer;
        /// <summary>
        /// Holds one call per agent extension: CallDto.Id is the extension id and FindCall matches
        /// on it, which is why ProcessNewCall removes an older entry for the same extension before
        /// adding a new one.
        /// </summary>
        private static List<CallDto> _calls = new List<CallDto>();
        /// <summary>
        /// Maps a client session id to the extension it registered. The key is the session id put
        /// into message headers; lookups by PhoneId or OwnMonitorId scan the values linearly.
        /// </summary>
        private static Dictionary<string, AvayaExtensionDto> _monitoredExtensions = new Dictionary<string, AvayaExtensionDto>();
        /// <summary>
        /// Holds the employee per session id, kept alongside _monitoredExtensions by RegisterPeer,
        /// SendRegisterPeerResponse and UnregisterPeer.
        /// </summary>
        private static Dictionary<string, EmployeeDto> _userNames = new Dictionary<string, EmployeeDto>();
        /// <summary>
        /// Pending consultations keyed by extension id; ProcessCallEstablished starts the
        /// consultation and clears the entry's isConsultation flag so it runs once.
        /// </summary>
        private static Dictionary<string, TransfercallManager> _extensionTransfer = new Dictionary<string, TransfercallManager>();
        /// <summary>
        /// Resolved against the application base directory and written as one "OwnMonitorId;Id"
        /// line per phone-status extension.
        /// </summary>
        private const string MONITOR_PHONESTATUSEXTENSION_FILE = "MonitoredPhoneStatusExtensionList.txt";
        /// <summary>
        /// Script run by ApplyRootCertificate when HandlerSettings.UseSsl is set; if the file is
        /// absent, this is only logged.
        /// </summary>
        private const string CERTIFICATE_SCRIPT_PATH = @"C:\\JOINKLANTCONTACT\Resources\Certificate\AvayaCertificate.ps1";

        /// <summary>
        /// Assigns the shared static bus and logger, so constructing a second CallManager replaces
        /// them for every static caller.
        /// </summary>
        public CallManager(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CallManager));
        }

        private static IBus Bus
        {
            get
            {
                return _bus;
            }
            set
            {
                _bus = value;
            }
        }

        public static Dictionary<string, AvayaExtensionDto> MonitoredExtensions
        {
            get { return _monitoredExtensions; }
        }

        public static List<CallDto> Calls
        {
            get { return _calls; }
        }

        public static Dictionary<string, EmployeeDto> UserNames
        {
            get { return _userNames; }
        }

        public static Dictionary<string, TransfercallManager> ExtensionTransfer
        {
            get { return _extensionTransfer; }
        }

        private static ApplicationSettings _appSetting;
        /// <summary>
        /// Creates the settings object on first read and returns the same instance afterwards.
        /// </summary>
        private static ApplicationSettings AppSettings
        {
            get
            {
                if (_appSetting == null)
                {
                    _appSetting = new ApplicationSettings();
                }
                return _appSetting;
            }
        }

        /// <summary>
        /// Transfer sessions keyed by source extension id: AddTransferSession fills them and
        /// ProcessCallTransferred consumes and removes them.
        /// </summary>
        internal static Dictionary<string, TransferSessionManagerDto> TransferSessionManagerDtoList
        {
            get
            {
                return _transferSessionManagerList;
            }
        }

        private static Dictionary<string, TransferSessionManagerDto> _transferSessionManagerList = new Dictionary<string, TransferSessionManagerDto>();


        /// <summary>
        /// Installs the root certificate first when SSL is enabled, so it is in place before the
        /// dialer is created and initialized with this manager.
        /// </summary>
        public void Run()
        {
            if(HandlerSettings.UseSsl)
            {
                ApplyRootCertificate();
            }
            _logger.Debug(">>Avaya initialization at startup");
            Dialer = new AvayaDialer();
            Dialer.Init(this);
            _logger.Debug("<<Avaya initialization at startup");
        }

        /// <summary>
        /// For each monitored extension, unregisters it and tells its client with an
        /// UnregisterPeerResponse marked LogoutBySystem, carrying UnregisterPeer's result. ToList
        /// snapshots the dictionary because UnregisterPeer removes entries inside the loop;
        /// enumerating the live dictionary would throw InvalidOperationException. An exception is
        /// logged and skips the remaining extensions.
        /// </summary>
        public async Task ServerConnectionDown()
        {
            try
            {
                if (MonitoredExtensions.Count > 0)
                {
                    foreach (var monitoredExtension in MonitoredExtensions.ToList())
                    {
                        var unregisterDueToCtiLink = new UnregisterPeerResponse()
                        {
                            LogoutBySystem = true,
                            Success = UnregisterPeer(monitoredExtension.Value, monitoredExtension.Key)
                        };
                        // The session id key becomes the message's correlation header, so the
                        // response is tied to that client session.
                        await AldevikBus.Send(Bus, HubQueueName.PHONE, unregisterDueToCtiLink, GetHeaders(monitoredExtension.Key));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        public void SendPhoneStatusResponse(AgentState getAgentState)
        {

        }

        /// <summary>
        /// Handles a ringing event. It finds the monitored extension whose PhoneId equals the
        /// alerting device, replaces any call tracked for that extension with a fresh IncomingCall
        /// CallDto, resolves the caller id from the database, and notifies the client. Example:
        /// alerting device "5" registered for extension "1001" yields a CallDto with Id "1001" and
        /// CurrentCallReference set to callId.
        /// </summary>
        public void ProcessNewCall(CallIdentifier callId, string alertingDeviceId, string callingDeviceId, string calledDeviceId)
        {
            _logger.Debug("[START]:Processing call ringing event");
            if (callId != null)
            {
                // The calling number is normalized by PhoneNumberParser before it becomes the
                // caller id.
                string fromAddress = PhoneNumberParser.ParseNumber(callingDeviceId);
                if (!string.IsNullOrEmpty(alertingDeviceId))
                {
                    _logger.Debug("to address : " + alertingDeviceId);
                    // Matches on PhoneId, the device id returned by Dialer.InitializePhone at
                    // registration, not on the extension number.
                    var extension = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == alertingDeviceId);
                    if (extension != null && !string.IsNullOrEmpty(extension.Id))
                    {
                        CallDto foundCall = FindCall(extension.Id);
                        if (foundCall != null)
                        {
                            _logger.Debug("******* ProcessNewCall callDto.Status: " + foundCall.Status.ToString() + " for agent id:" + alertingDeviceId);
                        }
                        // During an attended transfer, the ringing caused by putting the extension
                        // on hold must not replace the tracked call, so the event ends here.
                        if (foundCall != null && foundCall.Status == CallStatusEnum.AttendedTransfer)
                        {
                            // CallDto is in attended transfer mode - skip processing
                            // this event (RINGING) - when the extension is put on
                            // hold, it will ring!
                            _logger.Debug("callDto status is AttendedTransfer hence returning");
                            if (foundCall.CurrentCallReference != null)
                            {
                                _logger.Debug("ProcessNewCall>>" + foundCall.Id + ">>CurrentCallReference != null");
                            }
                            if (foundCall.SecondaryCallReference != null)
                            {
                                _logger.Debug("ProcessNewCall>>" + foundCall.Id + ">>SecondaryCallReference != null");
                            }
                            return;
                        }
                        // An earlier call for this extension is dropped without an end event, so
                        // at most one call per extension is tracked here.
                        if (foundCall != null)
                        {
                            _calls.Remove(foundCall);
                        }
                        foundCall = CreateCallDto(extension.Id, alertingDeviceId, fromAddress, calledDeviceId, CallStatusEnum.IncomingCall);
                        // Kept so that later hangup, held and failed events can be matched by
                        // their call id.
                        foundCall.CurrentCallReference = callId;
                        _calls.Add(foundCall);
                        ResolveCallerId(foundCall);
                        // Wait blocks the event thread until every NewCallEvent has been sent.
                        PublishNewCall(foundCall).Wait();
                        if (foundCall.CurrentCallReference != null)
                        {
                            _logger.Debug("ProcessNewCall>>" + foundCall.Id + ">>CurrentCallReference != null");
                        }
                        if (foundCall.SecondaryCallReference != null)
                        {
                            _logger.Debug("ProcessNewCall>>" + foundCall.Id + ">>SecondaryCallReference != null");
                        }
                    }
                    else
                    {
                        _logger.Debug("To address is not found in registered extensions");
                    }
                }
                else
                {
                    _logger.Debug("from address or to address is empty");
                }
            }
            else
            {
                _logger.Debug("dialog is null");
            }
            _logger.Debug("[END]:Processing call ringing event");
        }

        /// <summary>
        /// Records the call reference of an outgoing leg. In attended transfer, the first dialing
        /// event becomes the secondary reference, which is the consultation leg. For a Transfered
        /// call, it fills an empty current reference, or replaces it when the call ids match
        /// case-insensitively. When a call is matched the method returns early, so the END log line
        /// appears only when nothing matched.
        /// </summary>
        public void ProcessCallDialing(string monitorId, CallIdentifier callId)
        {
            _logger.Debug("[START]:Processing call dialing event");
            AvayaExtensionDto extension = FindExtensionByMonitorId(monitorId);
            if (extension != null && !string.IsNullOrEmpty(extension.Id))
            {
                CallDto foundCall = FindCall(extension.Id);
                if (callId != null && foundCall != null)
                {
                    _logger.Debug("ProcessCallDialing>> callDto.Status:" + foundCall.Status.ToString());
                    // The null check keeps the first consultation leg; later dialing events for
                    // the same call leave it unchanged.
                    if (foundCall.Status == CallStatusEnum.AttendedTransfer && foundCall.SecondaryCallReference == null)
                    {
                        _logger.Debug(string.Format("Secondary call reference set for :{0}", foundCall.Id));
                        foundCall.SecondaryCallReference = callId;
                    }
                    if (foundCall.Status == CallStatusEnum.Transfered && foundCall.CurrentCallReference == null)
                    {
                        foundCall.CurrentCallReference = callId;
                    }
                    else if (foundCall.Status == CallStatusEnum.Transfered && foundCall.CurrentCallReference != null)
                    {
                        CallIdentifier current = foundCall.CurrentCallReference as CallIdentifier;
                        if (current != null && string.Compare(current.getCallId, callId.getCallId, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            _logger.Debug(string.Format("Current call reference set for :{0}", foundCall.Id));
                            foundCall.CurrentCallReference = callId;
                        }
                    }
                    return;
                }
            }
            _logger.Debug("[END]:Processing call dialing event");
        }

        /// <summary>
        /// Marks the tracked call Established and publishes the change unless it was Held before.
        /// From attended transfer, the established leg is the consultation: it becomes the
        /// secondary reference, and the caller id is rewritten so a later secondary hangup or
        /// transfer failure can restore it. The agent state is then set to INCALL, and the phone
        /// status to DoNotDisturb.
        /// </summary>
        public void ProcessCallEstablished(string monitorId, CallIdentifier callId)
        {
            _logger.Debug("[START]:Processing call established event");
            if (callId != null)
            {
                AvayaExtensionDto extension = FindExtensionByMonitorId(monitorId);
                if (extension != null)
                {
                    CallDto foundCall = FindCall(extension.Id);
                    if (foundCall != null)
                    {
                        _logger.Debug("ProcessCallEstablished>> foundCall.Status:" + foundCall.Status.ToString() + " agent id:" + extension.Id);
                        if (foundCall.Status == CallStatusEnum.AttendedTransfer)
                        {
                            _logger.Debug("Established event after initiating warm transfer.");
                            //while making call transfer call DisplayNumber is getting as transfer target id
                            //Need to assign orginal caller Id
                            var callerIdOriginal = foundCall.CallerId.Id;
                            // Example: agent 1001 consulting while talking to caller 0201234567
                            // gets CallerId.Id 1001 and OriginalCallerId 0201234567, and the call
                            // type becomes OutBound until restored.
                            foundCall.CallerId = new CallerIdDto();
                            foundCall.CallerId.Id = extension.Id;
                            foundCall.CallerId.Resolved = true;
                            foundCall.CallerId.RawCallerId = foundCall.CallerId.Id;
                            foundCall.CallerId.OriginalCallerId = callerIdOriginal;
                            foundCall.CallType = CallType.OutBound;
                            // Resetting InvolvedExtensions to the agent's own extension limits the
                            // published change to that agent's session.
                            foundCall.InvolvedExtensions = new List<ExtensionDto>();
                            ExtensionDto extensionDto = new ExtensionDto();
                            extensionDto.Id = foundCall.Id;
                            foundCall.InvolvedExtensions.Add(extensionDto);
                            foundCall.SecondaryCallReference = callId;
                        }
                        else
                        {
                            foundCall.CurrentCallReference = callId;
                        }
                        // A call returning from Held is not republished, though its status is
                        // still set to Established.
                        CallStatusEnum oldTransactionStatus = foundCall.Status;
                        foundCall.Status = CallStatusEnum.Established;
                        if (oldTransactionStatus != CallStatusEnum.Held)
                        {
                            PublishCallChange(foundCall).Wait();
                        }
                        if (foundCall.CurrentCallReference != null)
                        {
                            _logger.Debug("ProcessCallEstablished>>" + foundCall.Id + ">>CurrentCallReference != null");
                        }
                        if (foundCall.SecondaryCallReference != null)
                        {
                            _logger.Debug("ProcessCallEstablished>>" + foundCall.Id + ">>SecondaryCallReference != null");
                        }

                        //If ExtensionTransfer contains extension id then start the consultation
                        if (ExtensionTransfer.ContainsKey(extension.Id))
                        {
                            TransfercallManager transfers = ExtensionTransfer[extension.Id];
                            if (transfers.isConsultation)
                            {
                                Dialer.ConsultCall(extension.Id, transfers.number);
                                transfers.isConsultation = false;
                            }
                        }
                    }

                    // Runs whenever the extension is registered, whether or not a call is tracked
                    // for it.
                    string sessionId = GetSessionIdFromDeviceId(extension.Id);
                    Dialer.SetAgentState(sessionId, PhoneStatusEnum.INCALL, string.Empty);
                }

                // Extensions monitored only for phone status are looked up in their own list; an
                // unknown monitor id there has its monitor stopped as an orphan.
                if (extension == null)
                {
                    extension = FindPhoneStatusExtensionByMonitorId(monitorId);
                }
                PhoneStatusHelper.UpdatePhoneStatus(extension, FreeBusyStatus.DoNotDisturb);
            }
            _logger.Debug("[END]:Processing call established event");
        }

        /// <summary>
        /// Compares the ended call id case-insensitively with the secondary reference first, then
        /// the primary. A secondary match means the consultation leg ended: the call goes back to
        /// Held and InBound with the original caller id restored, is republished, and loses its
        /// secondary reference. A primary match publishes an end event and removes the call. The
        /// phone status becomes Free for any non-null callId.
        /// </summary>
        public void ProcessCallHangup(string monitorId, CallIdentifier callId)
        {
            _logger.Debug("[START]:Processing call hangup event");
            if (callId != null)
            {
                AvayaExtensionDto extension = FindExtensionByMonitorId(monitorId);
                if (extension != null && !string.IsNullOrEmpty(extension.Id))
                {
                    CallDto foundCall = FindCall(extension.Id);
                    if (foundCall != null)
                    {
                        // Make sure that the primary call id is processed first!
                        // Therefore always check the primary call Id first!
                        CallIdentifier primaryCallRef = foundCall.CurrentCallReference as CallIdentifier;
                        CallIdentifier secondaryCallRef = foundCall.SecondaryCallReference as CallIdentifier;
                        if (secondaryCallRef != null && string.Compare(callId.getCallId, secondaryCallRef.getCallId, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            foundCall.Status = CallStatusEnum.Held;
                            foundCall.CallType = CallType.InBound;
                            foundCall.CallerId.Id = foundCall.CallerId.OriginalCallerId;
                            foundCall.CallerId.RawCallerId = foundCall.CallerId.Id;
                            PublishCallChange(foundCall).Wait();
                            // Cleared after publishing because PublishCallChange puts the saved
                            // references back once it has sent.
                            foundCall.SecondaryCallReference = null;
                            _logger.Debug(string.Format("Processing call hangup for secondary call: {0}", foundCall.Id));
                        }
                        else if (primaryCallRef != null && string.Compare(callId.getCallId, primaryCallRef.getCallId, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            _logger.Debug(string.Format("Processing call hangup for primary call: {0}", foundCall.Id));
                            // PublishCallEnd nulls both references and sets the status to
                            // Completed before the call leaves the list.
                            PublishCallEnd(foundCall).Wait();
                            _calls.Remove(foundCall);
                        }
                    }
                }
                if (extension == null)
                {
                    extension = FindPhoneStatusExtensionByMonitorId(monitorId);
                }
                PhoneStatusHelper.UpdatePhoneStatus(extension, FreeBusyStatus.Free);
            }
            _logger.Debug("[END]:Processing call hangup event");
        }

        /// <summary>
        /// Records a hold only when the call has no consultation leg and is not in a transfer
        /// state. The held call id becomes the current reference, and no message is published.
        /// </summary>
        public void ProcessCallHeld(string monitorId, CallIdentifier callId)
        {
            _logger.Debug("[START]:Processing call Held event");
            if (callId != null)
            {
                AvayaExtensionDto extension = FindExtensionByMonitorId(monitorId);
                if (extension != null && !string.IsNullOrEmpty(extension.Id))
                {
                    CallDto foundCall = FindCall(extension.Id);
                    if (foundCall != null && foundCall.SecondaryCallReference == null)
                    {
                        _logger.Debug("ProcessCallHeld>> callDto.Status:" + foundCall.Status.ToString());
                        if (foundCall.Status == CallStatusEnum.AttendedTransfer || foundCall.Status == CallStatusEnum.Transfered)
                        {
                            return;
                        }
                        _logger.Debug(string.Format("Processing call held for:{0}", foundCall.Id));
                        foundCall.CurrentCallReference = callId;
                        foundCall.Status = CallStatusEnum.Held;
                        foundCall.SecondaryCallReference = null;
                    }
                }
            }
            _logger.Debug("[END]:Processing call Held event");
        }

        /// <summary>
        /// Mirrors ProcessCallHeld: the retrieved call id becomes the current reference and the
        /// status returns to Established, without publishing. Transfers and calls with a secondary
        /// leg are ignored.
        /// </summary>
        public void ProcessCallRetrieved(string monitorId, CallIdentifier callId)
        {
            _logger.Debug("[START]:Processing call Resume event");
            if (callId != null)
            {
                AvayaExtensionDto extension = FindExtensionByMonitorId(monitorId);
                if (extension != null && !string.IsNullOrEmpty(extension.Id))
                {
                    CallDto foundCall = FindCall(extension.Id);
                    if (foundCall != null && foundCall.SecondaryCallReference == null)
                    {
                        _logger.Debug("ProcessCallRetrieved>> callDto.Status:" + foundCall.Status.ToString());
                        if (foundCall.Status == CallStatusEnum.AttendedTransfer || foundCall.Status == CallStatusEnum.Transfered)
                        {
                            return;
                        }
                        _logger.Debug(string.Format("Processing call resuming for:{0}", foundCall.Id));
                        foundCall.CurrentCallReference = callId;
                        foundCall.Status = CallStatusEnum.Established;
                    }
                }
            }
            _logger.Debug("[END]:Processing call Resume event");
        }

        /// <summary>
        /// When the failed connection matches the consultation leg, the call on this agent's
        /// session is terminated through the dialer. The second block compares the failed id with
        /// the SecondaryCallReference again, once a current reference exists; on a match it runs
        /// the hangup logic, which moves the call back to Held with the original caller restored.
        /// </summary>
        public void ProcessCallFailed(string monitorId, CallIdentifier failedConnectionId)
        {
            _logger.Debug("[START]:Processing call failed event");
            var extensionDto = FindExtensionByMonitorId(monitorId);
            if (extensionDto != null && !string.IsNullOrEmpty(extensionDto.Id))
            {
                var foundCallDto = FindCall(extensionDto.Id);
                if (foundCallDto != null)
                {
                    CallIdentifier jStationCallRef = null;
                    // Delete calls on the target extension!
                    if (foundCallDto.SecondaryCallReference != null)
                    {
                        jStationCallRef = foundCallDto.SecondaryCallReference as CallIdentifier;
                        if (jStationCallRef != null && failedConnectionId != null &&
                            string.Compare(jStationCallRef.getCallId, failedConnectionId.getCallId, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // Termination errors are logged so that the hangup step below still
                            // runs.
                            try
                            {
                                // The session id is found by reference equality with the extension
                                // object stored in MonitoredExtensions.
                                var key = MonitoredExtensions.FirstOrDefault(ext => ext.Value == extensionDto).Key;
                                Dialer.TerminateCall(key);
                            }
                            catch (Exception ex)
                            {
                                _logger.Error("Terminate call: Error:");
                                _logger.Error(ex);
                            }
                        }
                    }
                    // Delete calls on the source extension!
                    if (foundCallDto.CurrentCallReference != null)
                    {
                        CallIdentifier initiatorCallRef = foundCallDto.SecondaryCallReference as CallIdentifier;
                        if (initiatorCallRef != null && failedConnectionId != null &&
                             string.Compare(initiatorCallRef.getCallId, failedConnectionId.getCallId, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            ProcessCallHangup(monitorId, failedConnectionId);
                        }
                    }
                }
            }
            _logger.Debug("[END]:Processing call failed event");
        }

        /// <summary>
        /// Applies the same rollback as a consultation-leg hangup: status Held, type InBound,
        /// original caller id restored, published, then the secondary reference is cleared. The
        /// CallerId must be set, since it is dereferenced.
        /// </summary>
        public void ProcessTransferCallFailed(CallDto callDto)
        {
            if (callDto != null)
            {
                _logger.Debug("[START]:ProcessTransferCallFailed");
                callDto.Status = CallStatusEnum.Held;
                callDto.CallType = CallType.InBound;
                callDto.CallerId.Id = callDto.CallerId.OriginalCallerId;
                callDto.CallerId.RawCallerId = callDto.CallerId.Id;
                PublishCallChange(callDto).Wait();
                callDto.SecondaryCallReference = null;
                _logger.Debug("[END]:ProcessTransferCallFailed");
            }
        }

        /// <summary>
        /// Sends a NewCallEvent to each session whose registered extension id matches an involved
        /// extension, compared case-insensitively; one message goes out per matching pair. The
        /// CallIdentifier references are removed while sending and put back afterwards.
        /// </summary>
        private async Task PublishNewCall(CallDto callDto)
        {
            _logger.Debug(string.Format(">>Start PublishNewCall with status:{0} and calltype:{1}", callDto.Status, callDto.CallType));

            //can't send the call identifier as it is not serializable, but is needed internally, so store it and nullify it before serializing
            object temp = callDto.CurrentCallReference;
            object temp2 = callDto.SecondaryCallReference;
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;

            foreach (var ext in callDto.InvolvedExtensions)
            {
                foreach (var key in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[key].Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        var newCallAlertingClient = new NewCallEvent()
                        {
                            Handler = typeof(CallManager).Namespace,
                            CallDto = callDto
                        };
                        newCallAlertingClient.CallDto.Status = callDto.Status;

                        //send the message to the specific client, so it can start ringing!
                        await AldevikBus.Send(Bus, HubQueueName.PHONE, newCallAlertingClient, GetHeaders(key));
                        _logger.Debug("PublishNewCall message sent to Client: " + key);
                    }
                }
            }
            // Recover the call identifier
            callDto.CurrentCallReference = temp;
            callDto.SecondaryCallReference = temp2;
        }
        /// <summary>
        /// Works like PublishNewCall, but returns quietly for null or empty InvolvedExtensions. It
        /// also stamps HandlerId with the employee logged on under the target session. Every
        /// message shares one CallDto, so with several matches HandlerId ends as the last session's
        /// employee.
        /// </summary>
        private async Task PublishCallChange(CallDto callDto)
        {
            _logger.Debug(string.Format(">>Start PublishCallChange with status:{0} and calltype:{1}", callDto.Status, callDto.CallType));
            //can't send the call identifier as it is not serializable, but is needed internally, so store it and nullify it before serializing
            object temp = callDto.CurrentCallReference;
            object temp2 = callDto.SecondaryCallReference;
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;
            if (callDto.InvolvedExtensions != null && callDto.InvolvedExtensions.Any())
            {
                foreach (var ext in callDto.InvolvedExtensions)
                {
                    foreach (var key in MonitoredExtensions.Keys)
                    {
                        if (string.Compare(MonitoredExtensions[key].Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            var callStatusChangedEvent = new CallStatusChangedEvent();
                            callStatusChangedEvent.Handler = typeof(CallManager).Namespace;
                            callStatusChangedEvent.CallDto = callDto;
                            var clientEmployee = PhoneHelper.GetLogOnUserBySessionId(key);
                            if (clientEmployee != null)
                                callStatusChangedEvent.CallDto.HandlerId = clientEmployee.Id;

                            await AldevikBus.Send(Bus, HubQueueName.PHONE, callStatusChangedEvent, GetHeaders(key));
                            _logger.Debug("Publishcallchange message sent to Client: " + key);
                        }
                    }
                }
            }
            // Recover the call identifier
            callDto.CurrentCallReference = temp;
            callDto.SecondaryCallReference = temp2;
        }

        /// <summary>
        /// Sends an EndCallEvent per matching session. Unlike the other publishers, it leaves both
        /// call references null, and it marks the call Completed after the sends.
        /// </summary>
        internal async Task PublishCallEnd(CallDto callDto)
        {
            _logger.Debug(string.Format(">>Start PublishCallEnd with status:{0} and calltype:{1}", callDto.Status, callDto.CallType));
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;
            foreach (var ext in callDto.InvolvedExtensions)
            {
                foreach (var key in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[key].Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        var cce = new EndCallEvent()
                        {
                            Handler = typeof(CallManager).Namespace,
                            CallDto = callDto
                        };
                        await AldevikBus.Send(Bus, HubQueueName.PHONE, cce, GetHeaders(key));
                        _logger.Debug("PublishCallEnd message sent to Client: " + key);
                    }
                }
            }
            callDto.Status = CallStatusEnum.Completed;
        }

        /// <summary>
        /// Reports a successful status change with its reason code to one session; an empty session
        /// id is only logged as an error.
        /// </summary>
        public async Task PublishPhoneStatus(string sessionId, PhoneStatusEnum phoneStatusEnum, string reasonCode)
        {
            if (!string.IsNullOrEmpty(sessionId))
            {
                _logger.Debug(string.Format("Publishing phone status '{0}' for client {1}", phoneStatusEnum, sessionId));
                var phoneStatusResp = new UpdatePhoneStatusResponse()
                {
                    CurrentStatus = phoneStatusEnum,
                    Result = true,
                    PhoneStatusCode = reasonCode
                };
                await AldevikBus.Send(Bus, HubQueueName.PHONE, phoneStatusResp, GetHeaders(sessionId));
            }
            else
            {
                _logger.Error("PublishPhoneStatus: SessionId is empty");
            }
        }

        /// <summary>
        /// Registers an extension for a session. Any session already monitoring the same extension
        /// id is dropped and its monitor stopped, then the dialer initializes the phone. A
        /// non-empty id other than "0" counts as success: the extension with that PhoneId and the
        /// employee are stored under the session id, replacing earlier entries. On failure, nothing
        /// is stored.
        /// </summary>
        public static void RegisterPeer(BaseDto extensionToRegister, string sessionId, EmployeeDto employeeDto)
        {
            if (extensionToRegister != null && !string.IsNullOrEmpty(extensionToRegister.Id))
            {
                AvayaExtensionDto ext = new AvayaExtensionDto();
                ext.Id = extensionToRegister.Id;
                string userName = employeeDto != null ? employeeDto.LogOnUserName : "";
                _logger.Debug(string.Format("Registering extension number:{0} [username:{1} and client id:{2}]", ext.Id, userName, sessionId));
                //Add extension monitoring for incoming calls

                RemoveDuplicateExtension(ext.Id);

                // The result is converted with ToString, so a returned 0 reads as "0" and is
                // treated as failure.
                string pId = Dialer.InitializePhone(ext).ToString();
                if (!string.IsNullOrEmpty(pId) && pId != "0")
                {
                    ext.PhoneId = pId;
                    if (!MonitoredExtensions.Keys.Contains(sessionId))
                    {
                        MonitoredExtensions.Add(sessionId, ext);
                    }
                    else
                    {
                        MonitoredExtensions[sessionId] = ext;
                    }
                    if (!_userNames.Keys.Contains(sessionId))
                    {
                        _userNames.Add(sessionId, employeeDto);
                    }
                    else
                    {
                        _userNames[sessionId] = employeeDto;
                    }

                    LogRegisteredExtensionsAndUserNames();
                }
            }
        }

        /// <summary>
        /// To 'OK' a register attempt
        /// </summary>
        /// <returns></returns>
        public async Task SendRegisterPeerResponse(bool result, string deviceId)
        {
            // Maps the device back to its session. On a failed registration the session's
            // extension and user name are removed, and the monitor file is rewritten either way.
            // An unknown device is only logged, and nothing is sent.
            string sessionId = GetSessionIdFromDeviceId(deviceId);
            if (!string.IsNullOrEmpty(sessionId))
            {
                var registerOkMessage = new RegisterPeerResponse()
                {
                    Success = result
                };
                await AldevikBus.Send(Bus, HubQueueName.PHONE, registerOkMessage, GetHeaders(sessionId));
                if (!result)
                {
                    if (MonitoredExtensions.Keys.Contains(sessionId))
                    {
                        MonitoredExtensions.Remove(sessionId);
                    }
                    if (_userNames.Keys.Contains(sessionId))
                    {
                        _userNames.Remove(sessionId);
                    }
                }
                WriteMonitorExtension();
            }
            else
            {
                _logger.Error(string.Format("Failed to get SessionId from DeviceId = {0}", deviceId));
            }
        }

        /// <summary>
        /// Stops monitoring and forgets the session's extension, its user name, and the call
        /// tracked for the extension id. It returns true whenever the extension has a non-empty id,
        /// even if the session was not registered, and it rewrites the monitor file even for an
        /// invalid extension.
        /// </summary>
        public bool UnregisterPeer(BaseDto extensionToUnregister, string sessionId)
        {
            bool result = false;
            if (extensionToUnregister != null && !string.IsNullOrEmpty(extensionToUnregister.Id))
            {
                result = true;
                _logger.Debug(string.Format("Unregistering extension number:{0} [session id:{1}]", extensionToUnregister.Id, sessionId));
                //Stop monitoring for incoming calls
                if (MonitoredExtensions.Keys.Contains(sessionId))
                {
                    Dialer.StopMonitorOnDevice(sessionId);
                    MonitoredExtensions.Remove(sessionId);
                }
                if (_userNames.Keys.Contains(sessionId))
                {
                    _userNames.Remove(sessionId);
                }
                CallDto foundCall = FindCall(extensionToUnregister.Id);
                if (foundCall != null)
                {
                    _calls.Remove(foundCall);
                }
                LogRegisteredExtensionsAndUserNames();
            }
            WriteMonitorExtension();
            return result;
        }

        /// <summary>
        /// To unregister the extensions dilaer has been invoked
        /// </summary>
        public static void UnregisterAllExtensions()
        {
            try
            {
                _logger.Debug(">>UnregisterAllExtensions");
                // Stops monitoring each registered device, then clears extensions, user names and
                // pending consultations and writes an empty monitor file; tracked calls and
                // transfer sessions are kept. An exception skips the remaining devices and the
                // clearing.
                foreach (KeyValuePair<string, AvayaExtensionDto> carrot in MonitoredExtensions)
                {
                    if (carrot.Value != null && !string.IsNullOrEmpty(carrot.Value.Id))
                    {
                        _logger.Warn(string.Format("Unregistering extension number: {0} ", carrot.Value.Id));
                        Dialer.StopMonitorOnDevice(carrot.Key);
                    }
                }
                MonitoredExtensions.Clear();
                UserNames.Clear();
                ExtensionTransfer.Clear();
                WriteMonitorExtension();
                _logger.Debug("<<UnregisterAllExtensions");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        private static void LogRegisteredExtensionsAndUserNames()
        {
            try
            {
                // Logging only; any exception is caught so registration paths calling this are not
                // interrupted.
                if (MonitoredExtensions != null && MonitoredExtensions.Count > 0)
                {
                    _logger.Info("Registered extensions >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
                    foreach (KeyValuePair<string, AvayaExtensionDto> extension in MonitoredExtensions)
                    {
                        ExtensionDto ext = extension.Value;
                        _logger.Debug(string.Format("Client id:{0}, Extension number:{1}", extension.Key, ext.Id));
                    }
                    _logger.Info("Registered extensions <<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
                }
                else
                {
                    _logger.Info("No extensions registered.");
                }
                if (UserNames != null && UserNames.Count > 0)
                {
                    _logger.Debug("Registered user names >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
                    foreach (KeyValuePair<string, EmployeeDto> userName in UserNames)
                    {
                        EmployeeDto name = userName.Value;
                        string logOnUserName = name != null ? name.LogOnUserName : "";
                        _logger.Debug(string.Format("Client id:{0}, LogOnUserName:{1}", userName.Key, logOnUserName));
                    }
                    _logger.Debug("Registered user names <<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
                }
                else
                {
                    _logger.Debug("No user names registered.");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Keys are collected first and removed afterwards because removing from a dictionary while
        /// enumerating it throws. Example: sessions A and B both registered on "1001" (in any
        /// letter case) are both removed and their monitors stopped. Their user names stay.
        /// </summary>
        public static void RemoveDuplicateExtension(string extensionId)
        {
            List<string> duplicateExtensions = new List<string>();
            if (MonitoredExtensions != null && MonitoredExtensions.Count > 0)
            {
                foreach (string key in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[key].Id, extensionId, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        duplicateExtensions.Add(key);
                    }
                }
                foreach (string key in duplicateExtensions)
                {
                    if (MonitoredExtensions.Keys.Contains(key))
                    {
                        MonitoredExtensions.Remove(key);
                        Dialer.StopMonitorOnDevice(key);
                    }
                }
            }
        }

        /// <summary>
        /// First tries the call whose Id equals the extension id exactly, which is case-sensitive,
        /// then any call listing it in Aliases; returns null if neither exists.
        /// </summary>
        public static CallDto FindCall(string extensionId)
        {
            _logger.Debug("Finding callDto using extensionId:" + extensionId);
            CallDto foundCallDto = _calls.Find(call => call.Id == extensionId);
            if (foundCallDto != null)
            {
                _logger.Debug("FindCall>>callDto found using callId:" + extensionId);
                return foundCallDto;
            }
            else
            {
                _logger.Debug("FindCall>>callDto NOT found using callId:" + extensionId);
                foundCallDto = _calls.Find(call => call.Aliases.Contains(extensionId));
                return foundCallDto;
            }
        }

        /// <summary>
        /// Returns the first registered extension with this monitor id; a null or empty monitor id
        /// gives null.
        /// </summary>
        public static AvayaExtensionDto FindExtensionByMonitorId(string monitorId)
        {
            AvayaExtensionDto extension = null;
            if (!string.IsNullOrEmpty(monitorId))
            {
                extension = MonitoredExtensions.Values.FirstOrDefault(ext => ext.OwnMonitorId == monitorId);
            }
            return extension;
        }

        /// <summary>
        /// An unknown monitor id is treated as an orphan: it is logged, and the dialer is asked to
        /// stop it, passing a fresh 32-character GUID string without dashes. The method still
        /// returns null then.
        /// </summary>
        public static AvayaExtensionDto FindPhoneStatusExtensionByMonitorId(string monitorId)
        {
            AvayaExtensionDto extension = null;
            if (!string.IsNullOrEmpty(monitorId))
            {
                extension = PhoneStatusHelper.MonitoredPhoneStatusExtensions.Values.FirstOrDefault(ext => ext.OwnMonitorId == monitorId);
                if (extension == null)
                {
                    _logger.Error(string.Format("Found orphon MonitorId:{0}", monitorId));
                    string newMonitorId = Guid.NewGuid().ToString().Replace("-", "");
                    Dialer.StopMonitorOnDevice(monitorId, newMonitorId);
                }
            }
            return extension;
        }

        /// <summary>
        /// The call's Id is the agent extension id, which FindCall matches on, while CallId is a
        /// new GUID per call. CalledId goes through HandlerSettings.GetVDNName. The agent extension
        /// is the only involved extension, so publishes reach only that agent's session until more
        /// are added.
        /// </summary>
        public static CallDto CreateCallDto(string agentId, string phoneId, string callerId, string calledId, CallStatusEnum callStatus)
        {
            CallDto callDto = new CallDto
            {
                Id = agentId,
                CallId = Guid.NewGuid().ToString(),
                PhoneId = phoneId,
                CallerId = new CallerIdDto()
                {
                    Id = callerId,
                    Resolved = false
                },
                CalledId = HandlerSettings.GetVDNName(calledId),
            };
            callDto.CallerId.RawCallerId = callDto.CallerId.Id;
            callDto.Aliases = new List<string> { };
            callDto.StartDateTime = DateTime.Now;
            callDto.InvolvedExtensions = new List<ExtensionDto>();
            ExtensionDto extension = new ExtensionDto()
            {
                Id = callDto.Id,
                PhoneId = phoneId
            };
            callDto.InvolvedExtensions.Add(extension);
            callDto.Status = callStatus;
            _logger.Debug("CreateCallDto>>callDto created using agent id :" + agentId + " and callstatus : " + callStatus.ToString());
            return callDto;
        }

        /// <summary>
        /// The caller stays anonymous unless a CallerId row exists for the number; then one
        /// CallerInfoDto is attached with that row's object data. Lookup errors are logged and
        /// leave the caller anonymous.
        /// </summary>
        private void ResolveCallerId(CallDto callDto)
        {
            callDto.CallerId.Anonymous = true;
            try
            {
                var callerId = GetCallerId(callDto.CallerId.Id);
                if (callerId != null)
                {
                    callDto.CallerId.Anonymous = false;
                    callDto.CallerId.CallerDetails = new List<CallerInfoDto>();
                    CallerInfoDto callerInfo = new CallerInfoDto();
                    callerInfo.ObjectId = callerId.ObjectId;
                    callerInfo.ObjectType = callerId.ObjectType;
                    callerInfo.ObjectSource = callerId.ObjectSource;
                    callerInfo.PhoneNumber = callerId.PhoneNumber;
                    callDto.CallerId.CallerDetails.Add(callerInfo);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Runs an NHibernate HQL query against the CDR persistence manager. Both sides are
        /// upper-cased, so letter case is ignored, and the first row wins. The returned entity's
        /// PhoneNumber is overwritten with the number as passed in, before parsing.
        /// </summary>
        private CallerId GetCallerId(string phoneNumber)
        {
            CallerId callerId = null;
            if (!String.IsNullOrEmpty(phoneNumber))
            {
                string parsedPhoneNumber = PhoneNumberParser.ParseNumber(phoneNumber);
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = persistenceManager.CdrPersistenceManager())
                    {
                        IQuery callerIdQuery = pm.Session.CreateQuery("select cid from Dorneno.Kcs.Phone.Entities.CallerId cid where upper(cid.PhoneNumber)=:PhoneNumber");
                        callerIdQuery.SetTimeout(-1);
                        callerIdQuery.SetParameter<string>("PhoneNumber", parsedPhoneNumber.ToUpperInvariant());
                        IList<CallerId> callerIds = callerIdQuery.List<CallerId>();
                        if (callerIds != null && callerIds.Count > 0)
                        {
                            callerId = callerIds[0];
                            callerId.PhoneNumber = phoneNumber;
                        }
                    }
                }
            }
            return callerId;
        }

        /// <summary>
        /// First matches the device id against registered PhoneIds. If nothing matches, the default
        /// pair's null key triggers the fallback: the dialer supplies the device's extension
        /// number, which is matched against extension ids. Returns an empty string when both fail.
        /// </summary>
        private string GetSessionIdFromDeviceId(string deviceId)
        {
            string sessionId = string.Empty;
            var monitoredExt = MonitoredExtensions.FirstOrDefault(keyValue => string.Compare(keyValue.Value.PhoneId, deviceId, StringComparison.OrdinalIgnoreCase) == 0);
            if (string.IsNullOrEmpty(monitoredExt.Key)) // This may be the situation where agent is being transferred
            {
                string extensionId = Dialer.GetNumberFromDeviceId(deviceId);
                monitoredExt = MonitoredExtensions.FirstOrDefault(keyValue => string.Compare(keyValue.Value.Id, extensionId, StringComparison.OrdinalIgnoreCase) == 0);
            }
            if (!string.IsNullOrEmpty(monitoredExt.Key))
            {
                sessionId = monitoredExt.Key;
            }
            return sessionId;
        }

        /// <summary>
        /// Reads lines through PhoneHelper and keeps their first two fields, the monitor id and the
        /// session id in WriteMonitorExtension's format. Splitting on '\n' alone works because any
        /// trailing '\r' falls into ignored fields. A repeated monitor id makes Add throw; this is
        /// logged, and the entries read so far are returned.
        /// </summary>
        public static Dictionary<string, string> GetRegisteredExtensionListFromFile()
        {
            Dictionary<string, string> monitorExtensions = new Dictionary<string, string>();
            try
            {
                _logger.Debug("StopMonitorOnDeviceFromFile");
                string extensionList = PhoneHelper.GetMonitorExtensionFromFile();
                if (!string.IsNullOrEmpty(extensionList))
                {
                    string[] extensionFromFile = extensionList.Split('\n');
                    if (extensionFromFile != null && extensionFromFile.Length > 0)
                    {
                        foreach (var extension in extensionFromFile)
                        {
                            string[] extensionDetails = extension.Split(';');
                            if (extensionDetails.Length >= 2)
                            {
                                monitorExtensions.Add(extensionDetails[0], extensionDetails[1]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return monitorExtensions;
        }

        /// <summary>
        /// Rebuilds the whole file from the current registrations, one
        /// "OwnMonitorId;sessionId;extensionId;PhoneId;" line per session; with no registrations,
        /// an empty string is written.
        /// </summary>
        public static void WriteMonitorExtension()
        {
            try
            {
                string fileData = string.Empty;
                if (MonitoredExtensions.Count > 0)
                {
                    foreach (var extDictionary in MonitoredExtensions)
                    {
                        fileData += extDictionary.Value.OwnMonitorId + ";"
                            + extDictionary.Key + ";"
                            + extDictionary.Value.Id + ";"
                            + extDictionary.Value.PhoneId + ";"
                            + Environment.NewLine;
                    }
                }
                PhoneHelper.WriteMonitorExtension(fileData);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Tells a client that the system has unregistered its device, using the same
        /// LogoutBySystem response as ServerConnectionDown.
        /// </summary>
        internal static void UnregisterDeviceDueToRestart(string clientId)
        {
            _logger.DebugFormat("Unregistered device from client {0}", clientId);
            var unregisterDeviceOkMessage = new UnregisterPeerResponse()
            {
                LogoutBySystem = true,
                Success = true
            };

            AldevikBus.Send(Bus, HubQueueName.PHONE, unregisterDeviceOkMessage, GetHeaders(clientId));
        }

        /// <summary>
        /// Reads "OwnMonitorId;Id" lines. Carriage returns are stripped because the extension id is
        /// the last field and would otherwise keep them. A missing file gives an empty dictionary;
        /// a duplicate monitor id throws in Add, is logged, and returns the entries read so far.
        /// </summary>
        public static Dictionary<string, string> GetPhoneStatusExtensionListFromFile()
        {
            Dictionary<string, string> phoneStatusMonitorExtensions = new Dictionary<string, string>();
            try
            {
                _logger.Debug("GetPhoneStatusExtensionListFromFile");
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MONITOR_PHONESTATUSEXTENSION_FILE);
                if (File.Exists(path))
                {
                    string extensionList = File.ReadAllText(path);
                    if (!string.IsNullOrEmpty(extensionList))
                    {
                        string[] extensionFromFile = extensionList.Replace("\r", string.Empty).Split('\n');
                        if (extensionFromFile != null && extensionFromFile.Length > 0)
                        {
                            foreach (var extension in extensionFromFile)
                            {
                                string[] extensionDetails = extension.Split(';');
                                if (extensionDetails.Length >= 2)
                                {
                                    phoneStatusMonitorExtensions.Add(extensionDetails[0], extensionDetails[1]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return phoneStatusMonitorExtensions;
        }

        /// <summary>
        /// Rebuilds the phone-status file from PhoneStatusHelper's current list; errors are logged
        /// here.
        /// </summary>
        public static void WriteMonitorPhoneStatusExtension()
        {
            try
            {
                string fileData = string.Empty;
                if (PhoneStatusHelper.MonitoredPhoneStatusExtensions.Count > 0)
                {
                    foreach (var extDictionary in PhoneStatusHelper.MonitoredPhoneStatusExtensions)
                    {
                        fileData += extDictionary.Value.OwnMonitorId + ";"
                                            + extDictionary.Value.Id + Environment.NewLine;

                    }
                }

                WriteMonitorPhoneStatusExtension(fileData);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Overwrites the file completely; exceptions reach the caller, unlike the overload above,
        /// which logs them.
        /// </summary>
        public static void WriteMonitorPhoneStatusExtension(string fileData)
        {
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MONITOR_PHONESTATUSEXTENSION_FILE), fileData);
        }

        /// <summary>
        /// OwnMonitorId is compared with the monitor id carried by call events to find the
        /// extension an event belongs to.
        /// </summary>
        public class AvayaExtensionDto : ExtensionDto
        {
            public string OwnMonitorId;
            public bool IsPhoneStatusMonitoring;
        }

        /// <summary>
        /// Stores the transfer details under the source extension id, replacing earlier ones; null
        /// arguments are ignored. ProcessCallTransferred later looks the entry up by the
        /// transferring extension.
        /// </summary>
        public static void AddTransferSession(TransferSessionManagerDto transferSessionDto, ExtensionDto extensionDto)
        {
            if (transferSessionDto != null && extensionDto != null)
            {
                _logger.Debug("Transfer session is true with details: "
                + "source number: " + transferSessionDto.SourceNumber + ", source employee id: " + transferSessionDto.SourceEmployeeId
                + ", target number: " + transferSessionDto.TargetNumber + ", target employee id: " + transferSessionDto.TargetEmployeeId);
                if (TransferSessionManagerDtoList.ContainsKey(extensionDto.Id))
                {
                    TransferSessionManagerDtoList[extensionDto.Id] = transferSessionDto;
                }
                else
                {
                    TransferSessionManagerDtoList.Add(extensionDto.Id, transferSessionDto);
                }

            }
        }

        /// <summary>
        /// Acts only when both the transferring and transferred devices belong to registered
        /// extensions, and a transfer session exists for the transferring extension. It sends that
        /// session to the target's client, removes the entry, and a second later holds the call on
        /// the target session.
        /// </summary>
        public void ProcessCallTransferred(TransferredEventArgs evt)
        {
            _logger.Debug("[START]:Processing call transferred");
            if (evt != null)
            {
                string fromAddress = evt.getTransferringDeviceId;
                string toAddress = evt.getTransferredDeviceId;

                _logger.DebugFormat("Transfering session from {0}: to:{1} ", fromAddress, toAddress);
                if (!string.IsNullOrEmpty(fromAddress) && !string.IsNullOrEmpty(toAddress))
                {
                    var toExtension = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == toAddress);
                    var fromExtension = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == fromAddress);

                    if (toExtension != null && fromExtension != null)
                    {
                        if (TransferSessionManagerDtoList != null && TransferSessionManagerDtoList.Any() &&
                           TransferSessionManagerDtoList.ContainsKey(fromExtension.Id))
                        {
                            _logger.Debug("Found entry under TransferSessionManagerDtoList, Preparing TransferSessionEvent");
                            //send message to subscriber TransferSessionEvent
                            var message = new TransferSessionEvent()
                            {
                                TransferSessionManagerDto = TransferSessionManagerDtoList[fromExtension.Id]
                            };

                            //send message to target extensionId
                            var sessionId = GetSessionIdFromDeviceId(toAddress);
                            PublishTransferSession(sessionId, message).Wait();
                            TransferSessionManagerDtoList.Remove(fromExtension.Id);

                            //Hold call after receiving acknowledgment
                            Task.Factory.StartNew(() =>
                            {
                                //wait for couple of seconds before moving further
                                //To publish message to task
                                System.Threading.Thread.Sleep(1000);
                                Dialer.HoldCall(sessionId);
                            });

                        }
                        else
                        {
                            _logger.DebugFormat("TransferSessionManagerDtoList is empty or does not contain entry for transferred from: {0}", fromAddress);
                        }
                    }
                    else
                    {
                        _logger.Debug("To/from address is not found in registered extensions");
                    }
                }
                else
                {
                    _logger.Debug("From/To address is empty");
                }
            }

            _logger.Debug("[END]:Processing call transferred");
        }

        /// <summary>
        /// An empty session id is skipped without logging; send errors are logged, not rethrown.
        /// </summary>
        private async Task PublishTransferSession(string sessionId, TransferSessionEvent transferSessionEvent)
        {
            _logger.Debug("[START]: PublishTransferSession");
            try
            {
                if (!string.IsNullOrEmpty(sessionId))
                {
                    _logger.DebugFormat("Sending TransferSessionEvent message to: {0}", sessionId);
                    await AldevikBus.Send(Bus, HubQueueName.PHONE, transferSessionEvent, GetHeaders(sessionId));
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            
            _logger.Debug("[END]: PublishTransferSession");
        }

        public void Stop()
        {
            if (Dialer != null)
            {
                Dialer.StopService();
            }
        }

        /// <summary>
        /// Rebus reads rbs2-corr-id as the message correlation id, here set to the client session
        /// id.
        /// </summary>
        private static Dictionary<string, string> GetHeaders(string sessionId)
        {
            var headers = new Dictionary<string, string>
            {
                {"rbs2-corr-id", sessionId},
            };

            return headers;
        }


        /// <summary>
        /// Runs the script through PowerShell with the execution policy bypassed for that process,
        /// and both output streams redirected. Stderr is read asynchronously while stdout is read
        /// to the end; reading both synchronously could deadlock once the script fills one pipe
        /// buffer. The method blocks until the script closes both streams. Errors are logged.
        /// </summary>
        private void ApplyRootCertificate()
        {
            try
            {
                _logger.Debug(">>Certificate installation");
                if (File.Exists(CERTIFICATE_SCRIPT_PATH))
                {
                    _logger.DebugFormat("File exist on : {0}", CERTIFICATE_SCRIPT_PATH);
                    string arg = @"-ExecutionPolicy Bypass -File ""C:\\JOINKLANTCONTACT\Resources\Certificate\AvayaCertificate.ps1""";
                    var pss = new ProcessStartInfo("powershell.exe", arg);
                    pss.RedirectStandardOutput = true;
                    pss.RedirectStandardError = true;

                    using (var process = new Process())
                    {
                        process.StartInfo = pss;
                        process.StartInfo.UseShellExecute = false;
                        process.Start();
                        var stderrTask = process.StandardError.ReadToEndAsync();
                        var output = process.StandardOutput.ReadToEnd();
                        var stderr = stderrTask.Result;
                    }
                }
                else
                {
                    _logger.DebugFormat("File is not exist on : {0}", CERTIFICATE_SCRIPT_PATH);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            _logger.Debug("<<Certificate installation");
        }
    }

}
