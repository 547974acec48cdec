/*
 * Tracks phone calls for extensions registered by operator clients, turning telephony events
 * raised by a GTConnector into call records and bus messages. Run creates the connector and
 * subscribes GTConnector_OnEvent, which dispatches each known event type to a Process handler.
 * Each handler finds the monitored extension named by the event's device, finds or creates its
 * CallDto in the shared call list, updates status and call references, and may publish a new-call,
 * status-change or end-call message. The registration methods maintain a static map from client
 * session id to monitored extension, which the publish methods use to pick each recipient's
 * ObjectSource and correlation header, so all instances share both the call list and the map.
 */
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Phone.Global;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.SupportClasses.Phone;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Phone.Global;

namespace Dorneno.Kcs.Phone.GTConnect
{
    /// <summary>
    /// Handles GTConnect connector calls and sends messages
    /// </summary>
    class CallManager
    {
        /// <summary>
        /// Static, so the static registration methods use the connector that Run creates; if Run
        /// has not been called, RegisterPeer hits a null reference, logs it and returns false.
        /// </summary>
        internal static GTConnector GTConnector;

        /// <summary>
        /// The logger field is static, so every construction replaces the logger that the static
        /// methods also write to.
        /// </summary>
        internal CallManager(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CallManager));
        }

        private IBus Bus
        {
            get { return _bus; }
            set { _bus = value; }
        }

        /// <summary>
        /// Keyed by operator client session id; the value is the extension that session registered,
        /// with PhoneId holding the monitor id returned by GTConnector.RegisterExtension.
        /// RemoveDuplicateExtension keeps any extension id, compared ignoring case, under at most
        /// one session.
        /// </summary>
        internal static Dictionary<string, ExtensionDto> MonitoredExtensions
        {
            get { return _monitoredExtensions; }
        }

        /// <summary>
        /// Active call records, looked up by extension id through FindCall; ProcessNewCall removes
        /// the record FindCall returns before adding a new one for the same extension.
        /// </summary>
        internal static List<CallDto> Calls
        {
            get { return _calls; }
        }

        #region Service Methods
        /// <summary>
        /// Start calling system
        /// </summary>
        internal void Run()
        {
            // Any failure while creating or initialising the connector is logged and swallowed, so
            // callers get no exception and GTConnector may be left assigned but not initialised.
            try
            {
                _logger.Debug("Initializing TAPI dialier");

                GTConnector = new GTConnector();

                // The handler is attached before Init, so any event the connector raises from Init
                // onward reaches GTConnector_OnEvent.
                GTConnector.OnEvent += GTConnector_OnEvent;

                GTConnector.Init();

                _logger.Debug("Initialized TAPI dialier sucessfully!");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Server bus is end or connection to server is broken, so need to perform the clean task.
        /// 
        /// </summary>
        /// <returns></returns>
        internal async Task ServerConnectionDown()
        {
            try
            {
                //Log off
                if (MonitoredExtensions.Count > 0)
                {
                    // ToList takes a snapshot because UnregisterPeer removes the entry from
                    // MonitoredExtensions; enumerating the dictionary itself while it changes
                    // would throw InvalidOperationException.
                    foreach (var entry in MonitoredExtensions.ToList())
                    {
                        // UnregisterPeer runs inside the initializer, so the session is
                        // unregistered before its response is sent and Success carries the outcome
                        // of that call.
                        UnregisterPeerResponse unregisterPeerResponse = new UnregisterPeerResponse
                        {
                            LogoutBySystem = true,
                            Success = UnregisterPeer(entry.Value, entry.Key)
                        };

                        // Sends are awaited one at a time; an exception from any send is caught by
                        // the outer handler and ends the loop, so sessions later in the snapshot
                        // are neither unregistered nor notified.
                        await AldevikBus.Send(Bus, entry.Value.ObjectSource, unregisterPeerResponse, GetHeaders(entry.Key));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Process new call from GT connect and notify same to apex opter client
        /// </summary>
        /// <param name="gtEvent">GTconnect connector delivered event object</param>
        internal void ProcessNewCall(GTDeliveredEvent gtEvent)
        {
            _logger.Debug("[START]: Processing call ringing event");
            if (gtEvent != null)
            {
                //get calling number and phone id
                var callerId = PhoneNumberParser.ParseNumber(gtEvent.data.data.fromParty.device);
                // The destination device is used unparsed as the extension id, while the source
                // device goes through PhoneNumberParser; the lookup below compares it with
                // ExtensionDto.Id by exact, case-sensitive equality, unlike the case-insensitive
                // comparisons in the publish methods.
                var extensionId = gtEvent.data.data.toParty.device;
                if (!String.IsNullOrEmpty(extensionId))
                {
                    _logger.DebugFormat("Calling to extension id:{0} from caller:{1}", extensionId, callerId);
                    //Find extension id
                    var extensionTo = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == extensionId);
                    if (extensionTo != null && !String.IsNullOrEmpty(extensionTo.Id))
                    {
                        // FindCall tries the extension id first and then the call aliases.
                        var @call = FindCall(extensionTo.Id);
                        // While an attended transfer is in progress, a ringing event for the same
                        // extension is ignored so the existing record and its references survive;
                        // ProcessCallEstablished later attaches the consult leg to that record.
                        if (call != null && call.Status == CallStatusEnum.AttendedTransfer)
                        {
                            _logger.Debug("Current call status is AttendedTransfer hence returning");
                            if (call.CurrentCallReference != null)
                            {
                                _logger.Debug("ProcessNewCall:" + call.Id + ", CurrentCallReference != null");
                            }
                            if (call.SecondaryCallReference != null)
                            {
                                _logger.Debug("ProcessNewCall:" + call.Id + ", SecondaryCallReference != null");
                            }
                            return;
                        }
                        //Before create remove 
                        if (call != null)
                        {
                            // The previous record is dropped silently, without PublishCallEnd, so
                            // clients get no end message for it.
                            _calls.Remove(call);
                        }
                        //Create and add new call
                        call = CreateCallDto(extensionTo.Id, extensionId, callerId, CallStatusEnum.Ringing);
                        // The raw event detail is kept as the primary leg; ProcessCallHangup later
                        // compares its uniqueCallId with disconnect events to decide whether the
                        // call ended.
                        call.CurrentCallReference = gtEvent.data.data;
                        _calls.Add(call);
                        // Resolution runs before publishing, so the NewCallEvent already carries
                        // Anonymous and any CallerDetails found in the database.
                        ResolveCallerId(call);
                        //Publish to clients
                        PublishNewCall(call);
                    }
                    else
                    {
                        _logger.Debug("Extension id is not found in registered extension list");
                    }
                }
                else
                {
                    _logger.Debug("Extension id is empty");
                }
            }
            else
            {
                _logger.Debug("Tapi call object is null");
            }
            _logger.Debug("[END]: Processing call ringing event");
        }

        /// <summary>
        /// Process call established event means successfully call connected between calling and called.
        /// </summary>
        /// <param name="gtEvent">GTconnect connector established event object</param>
        internal void ProcessCallEstablished(GTEstablishedEvent gtEvent)
        {
            _logger.Debug("[START]: Processing call established event");
            if (gtEvent != null)
            {
                // Matches the monitored extension against the event's toParty device.
                var extensionTo = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == gtEvent.data.data.toParty.device);
                if (extensionTo != null)
                {
                    var call = FindCall(extensionTo.Id);
                    if (call != null)
                    {
                        _logger.DebugFormat("ProcessCallEstablished: Current call status: {0} for extension id: {1}", call.Status, extensionTo.Id);
                        // In AttendedTransfer the established event belongs to the consult leg
                        // rather than the original call.
                        if (call.Status == CallStatusEnum.AttendedTransfer)
                        {
                            _logger.Debug("Established event after initiating warm transfer.");
                            // The previous caller id is saved in OriginalCallerId and the caller
                            // becomes the extension itself; ProcessTransferCallFailed copies
                            // OriginalCallerId back if the transfer fails.
                            var oldCallId = call.CallerId.Id;
                            call.CallerId = new CallerIdDto
                            {
                                Id = extensionTo.Id,
                                Resolved = true,
                                RawCallerId = extensionTo.Id,
                                OriginalCallerId = oldCallId
                            };
                            call.CallType = CallType.INBOUND;
                            // The involved list is rebuilt with a single entry holding the call Id
                            // and no PhoneId, so status messages go to sessions monitoring this
                            // extension alone.
                            call.InvolvedExtensions = new List<ExtensionDto>();
                            var invxt = new ExtensionDto { Id = call.Id };
                            call.InvolvedExtensions.Add(invxt);
                            // The consult leg goes into SecondaryCallReference while
                            // CurrentCallReference keeps the original leg, letting
                            // ProcessCallHangup tell which leg disconnected.
                            call.SecondaryCallReference = gtEvent.data.data;
                        }
                        else
                        {
                            // Outside a transfer the established leg replaces the primary
                            // reference, such as the detail stored on ringing or on hold.
                            call.CurrentCallReference = gtEvent.data.data;
                        }
                        // The previous status is captured before it is overwritten with Connected,
                        // because the publish decision depends on it.
                        var lastCallStatus = call.Status;
                        call.Status = CallStatusEnum.Connected;
                        // A call that was OnHold becomes Connected without a status-change
                        // message, matching ProcessCallHeld and ProcessCallRetrieved, which
                        // publish nothing either.
                        if (lastCallStatus != CallStatusEnum.OnHold)
                        {
                            PublishCallChange(call);
                        }

                        if (call.CurrentCallReference != null)
                        {
                            _logger.DebugFormat("ProcessCallEstablished: CurrentCallReference != null: {0}", call.Id);
                        }

                        if (call.SecondaryCallReference != null)
                        {
                            _logger.DebugFormat("ProcessCallEstablished: SecondaryCallReference != null: {0}", call.Id);
                        }
                    }
                }
            }
            _logger.Debug("[END]: Processing call established event");
        }

        /// <summary>
        /// Process call transfered event means successfully call connected between calling and called after call transfered.
        /// </summary>
        /// <param name="gtEvent">GTconnect connector transferred event object</param>
        internal void ProcessCallTransferred(GTTransferredEvent gtEvent)
        {
            _logger.Debug("[START]: Processing call established event");
            if (gtEvent != null)
            {
                // Matches on the toParty device, as ProcessCallEstablished does.
                var extensionTo = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == gtEvent.data.data.toParty.device);
                if (extensionTo != null)
                {
                    var call = FindCall(extensionTo.Id);
                    if (call != null)
                    {
                        _logger.DebugFormat("ProcessCallEstablished: Current call status: {0} for extension id: {1}", call.Status, extensionTo.Id);
                        // The remaining steps are identical to ProcessCallEstablished, including
                        // the warm-transfer rewrite of CallerId and InvolvedExtensions; keep both
                        // handlers in step when changing either.
                        if (call.Status == CallStatusEnum.AttendedTransfer)
                        {
                            _logger.Debug("Established event after initiating warm transfer.");
                            var oldCallId = call.CallerId.Id;
                            call.CallerId = new CallerIdDto
                            {
                                Id = extensionTo.Id,
                                Resolved = true,
                                RawCallerId = extensionTo.Id,
                                OriginalCallerId = oldCallId
                            };
                            call.CallType = CallType.INBOUND;
                            call.InvolvedExtensions = new List<ExtensionDto>();
                            var invxt = new ExtensionDto { Id = call.Id };
                            call.InvolvedExtensions.Add(invxt);
                            call.SecondaryCallReference = gtEvent.data.data;
                        }
                        else
                        {
                            call.CurrentCallReference = gtEvent.data.data;
                        }
                        var lastCallStatus = call.Status;
                        call.Status = CallStatusEnum.Connected;
                        if (lastCallStatus != CallStatusEnum.OnHold)
                        {
                            PublishCallChange(call);
                        }

                        if (call.CurrentCallReference != null)
                        {
                            _logger.DebugFormat("ProcessCallEstablished: CurrentCallReference != null: {0}", call.Id);
                        }

                        if (call.SecondaryCallReference != null)
                        {
                            _logger.DebugFormat("ProcessCallEstablished: SecondaryCallReference != null: {0}", call.Id);
                        }
                    }
                }
            }
            _logger.Debug("[END]: Processing call established event");
        }

        /// <summary>
        /// Decides which leg of a call ended by comparing the event's uniqueCallId, ordinally and
        /// ignoring case, with the stored leg references; the secondary reference is checked first
        /// whenever one is present, and the primary one only when it is absent.
        /// </summary>
        internal void ProcessCallHangup(GTDisconnectedEvent gtEvent)
        {
            _logger.Debug("[START]: Processing call hangup event");
            if (gtEvent != null)
            {
                // The call is located through the disconnected party's device.
                var extensionTo = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == gtEvent.data.data.disconnectedParty.device);
                if (extensionTo != null && !String.IsNullOrEmpty(extensionTo.Id))
                {
                    var call = FindCall(extensionTo.Id);
                    if (call != null)
                    {
                        // The references hold event detail objects; a null reference or one of
                        // another type makes the cast yield null, and that leg is then treated as
                        // absent.
                        var primaryCall = call.CurrentCallReference as GTEventDetail;
                        var secondaryCall = call.SecondaryCallReference as GTEventDetail;
                        if (secondaryCall != null)
                        {
                            // The consult leg ended, so the whole record is ended for clients and
                            // removed from the call list.
                            if (String.Compare(gtEvent.data.data.uniqueCallId, secondaryCall.uniqueCallId, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                _logger.DebugFormat("Processing call hangup for secondary call: {0}", call.Id);
                                PublishCallEnd(call);
                                _calls.Remove(call);
                            }
                            else if (String.IsNullOrEmpty(call.Query))
                            {
                                _logger.Debug("Processing Customer call hangup event");
                                call.CurrentCallReference = secondaryCall;
                                call.SecondaryCallReference = null;
                                call.IsCustomerHangedUp = true;
                                PublishCallChange(call);
                                call.IsCustomerHangedUp = false;
                            }
                            else
                            {
                                // With a non-empty Query the disconnect only clears Query and
                                // leaves both references, so one such disconnect is absorbed and
                                // the next one takes the branch above.
                                call.Query = string.Empty;
                            }
                        }
                        else if (primaryCall != null)
                        {
                            // Without a consult leg only a disconnect matching the primary
                            // uniqueCallId ends the call; a disconnect of any other call id leaves
                            // the record unchanged.
                            if (String.Compare(gtEvent.data.data.uniqueCallId, primaryCall.uniqueCallId, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                _logger.DebugFormat("Processing call hangup for primary call: {0}", call.Id);
                                PublishCallEnd(call);
                                _calls.Remove(call);
                            }
                        }
                    }
                }
            }
            _logger.DebugFormat("Total active calls:{0}", _calls.Count);
            if (_calls != null && _calls.Any())
            {
                // Diagnostic dump of every remaining call record after the hangup has been
                // handled.
                foreach (CallDto call in _calls)
                {
                    _logger.DebugFormat("Active extension id:{0}, call status:{1}, called id:{2}", call.Id, call.Status, call.CalledId);
                }
            }
            _logger.Debug("[END]: Processing call hangup event");
        }

        internal void ProcessCallHeld(GTHeldEvent gtEvent)
        {
            _logger.Debug("[START]: Processing call held event");
            if (gtEvent != null)
            {
                // The call is located through the held party's device.
                var extensionTo = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == gtEvent.data.data.heldParty.device);
                if (extensionTo != null && !String.IsNullOrEmpty(extensionTo.Id))
                {
                    var call = FindCall(extensionTo.Id);
                    if (call != null)
                    {
                        _logger.DebugFormat("ProcessCallHeld: Current call status: {0} for {1}", call.Status, call.Id);
                        // Hold events are ignored during an attended transfer or when the status
                        // is Retrieved, leaving status and both references untouched.
                        if ((call.Status == CallStatusEnum.AttendedTransfer) || call.Status == CallStatusEnum.Retrieved)
                        {
                            return;
                        }
                        _logger.DebugFormat("Processing call held for {0}", call.Id);
                        // The held leg becomes the primary reference and the consult leg is
                        // dropped; no message is published, and the later established event from
                        // OnHold also skips publishing.
                        call.CurrentCallReference = gtEvent.data.data;
                        call.Status = CallStatusEnum.OnHold;
                        call.SecondaryCallReference = null;
                    }
                }
            }
            _logger.Debug("[END]: Processing call Held event");
        }

        internal void ProcessCallRetrieved(GTRetrievedEvent gtEvent)
        {
            _logger.Debug("[START]: Processing call resume event");
            if (gtEvent != null)
            {
                // The call is located through the retrieving party's device.
                var extensionTo = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == gtEvent.data.data.retrievingParty.device);
                if (extensionTo != null && !String.IsNullOrEmpty(extensionTo.Id))
                {
                    var call = FindCall(extensionTo.Id);
                    if (call != null)
                    {
                        _logger.DebugFormat("ProcessCallRetrieved: Current call status: {0} for {1}", call.Status, call.Id);
                        if ((call.Status == CallStatusEnum.AttendedTransfer) || call.Status == CallStatusEnum.Retrieved)
                        {
                            return;
                        }
                        _logger.DebugFormat("Processing call resuming for {0}", call.Id);
                        // Sets the primary reference and Connected status without publishing;
                        // SecondaryCallReference is left as it was.
                        call.CurrentCallReference = gtEvent.data.data;
                        call.Status = CallStatusEnum.Connected;
                    }
                }
            }
            _logger.Debug("[END]: Processing call Resume event");
        }

        internal void ProcessCallFailed(GTFailedEvent gtEvent)
        {
            _logger.Debug("[START]: Processing call failed event");
            if (gtEvent != null)
            {
                // The call is located through the toParty device; only a failure of the consult
                // leg is acted on below.
                var extensionTo = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == gtEvent.data.data.toParty.device);
                if (extensionTo != null && !String.IsNullOrEmpty(extensionTo.Id))
                {
                    var Call = FindCall(extensionTo.Id);
                    if (Call != null)
                    {
                        if (Call.SecondaryCallReference != null)
                        {
                            var secondaryCall = Call.SecondaryCallReference as GTEventDetail;
                            if (secondaryCall != null)
                            {
                                // Only a failed event whose uniqueCallId matches the secondary
                                // leg, ignoring case, leads to termination; failures of any other
                                // call are only logged by the START and END lines.
                                if (String.Compare(secondaryCall.uniqueCallId, gtEvent.data.data.uniqueCallId, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    try
                                    {
                                        // extensionTo came from this dictionary's values, so the
                                        // reference match returns its session key, which
                                        // TerminateCall expects as with StopMonitorOnDevice
                                        // elsewhere.
                                        var policy = MonitoredExtensions.FirstOrDefault(ext => ext.Value == extensionTo);
                                        // Termination errors are logged and not rethrown; this
                                        // handler changes no status and publishes nothing, leaving
                                        // that to ProcessTransferCallFailed.
                                        GTConnector.TerminateCall(policy.Key);
                                    }
                                    catch (Exception ex)
                                    {
                                        _logger.Error("Terminate call: " + ex.Message + ex.StackTrace);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            _logger.Debug("[END]: Processing call failed event");
        }

        /// <summary>
        /// Rolls a failed warm transfer back to the held outbound call with the original caller.
        /// The secondary reference is cleared before the publish call, which itself clears and
        /// restores both references, so the unawaited publish cannot restore the consult leg.
        /// </summary>
        internal void ProcessTransferCallFailed(CallDto callDto)
        {
            if (callDto != null)
            {
                _logger.Debug("[START]: Processing transfer call failed");
                // The call returns to OnHold as an outbound call, the state of the original leg
                // before the consult was placed.
                callDto.Status = CallStatusEnum.OnHold;
                callDto.CallType = CallType.OUTBOUND;
                // OriginalCallerId is filled only by the AttendedTransfer branches of the
                // established and transferred handlers; for any other call, Id takes whatever
                // OriginalCallerId holds.
                callDto.CallerId.Id = callDto.CallerId.OriginalCallerId;
                callDto.CallerId.RawCallerId = callDto.CallerId.Id;
                callDto.SecondaryCallReference = null;
                PublishCallChange(callDto);
                _logger.Debug("[END]: Processing transfer call failed");
            }
        }
        #endregion

        #region Send message
        /// <summary>
        /// Both references are detached while messages are built and sent, so the messages carry
        /// the call without raw event details, and are restored afterwards. For every involved
        /// extension the loop scans all sessions; with InvolvedExtensions of one entry with Id 201
        /// and sessions s1 on 201 and s2 on 305, only s1 gets a message.
        /// </summary>
        private async Task PublishNewCall(CallDto callDto)
        {
            _logger.DebugFormat("Publishing new call with status:{0} and calltype:{1}", callDto.Status, callDto.CallType);
            var currCallRef = callDto.CurrentCallReference;
            var secCallRef = callDto.SecondaryCallReference;
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;
            foreach (ExtensionDto ext in callDto.InvolvedExtensions)
            {
                // A key snapshot is taken because the map can change while this method is
                // suspended at an await; TryGetValue skips sessions removed in the meantime.
                foreach (string key in MonitoredExtensions.Keys.ToList())
                {
                    ExtensionDto monitored;
                    if (MonitoredExtensions.TryGetValue(key, out monitored) && String.Compare(monitored.Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Every message references the same CallDto instance rather than a copy.
                        NewCallEvent newCallEvent = new NewCallEvent { CallDto = callDto, Handler = typeof(CallManager).Namespace };
                        newCallEvent.CallDto.Status = callDto.Status;
                        await AldevikBus.Send(Bus, monitored.ObjectSource, newCallEvent, GetHeaders(key));
                        _logger.DebugFormat("New call status message sent to client: {0} for {1}", key, callDto.Id);
                    }
                }
            }
            callDto.CurrentCallReference = currCallRef;
            callDto.SecondaryCallReference = secCallRef;
        }

        private async Task PublishCallChange(CallDto callDto)
        {
            _logger.DebugFormat("Publishing change call with status:{0} and calltype:{1}", callDto.Status, callDto.CallType);
            var currCallRef = callDto.CurrentCallReference;
            var secCallRef = callDto.SecondaryCallReference;
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;
            // Same recipient selection as PublishNewCall: sessions whose extension Id matches an
            // involved extension, ignoring case.
            foreach (ExtensionDto ext in callDto.InvolvedExtensions)
            {
                foreach (string key in MonitoredExtensions.Keys.ToList())
                {
                    ExtensionDto monitored;
                    if (MonitoredExtensions.TryGetValue(key, out monitored) && String.Compare(monitored.Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        CallStatusChangedEvent callStatusChangedEvent = new CallStatusChangedEvent
                        {
                            Handler = typeof(CallManager).Namespace,
                            CallDto = callDto,
                        };
                        // All messages share one CallDto, so HandlerId is overwritten for each
                        // recipient with the user logged on under that session key before its
                        // send.
                        callStatusChangedEvent.CallDto.HandlerId = PhoneHelper.GetLogOnUserBySessionId(key).Id;

                        await AldevikBus.Send(Bus, monitored.ObjectSource, callStatusChangedEvent, GetHeaders(key));
                        _logger.DebugFormat("Change call status message sent to client: {0} for {1}", key, callDto.Id);
                    }
                }
            }
            // The references are restored after every send, which is why ProcessTransferCallFailed
            // clears the secondary reference before calling this method.
            callDto.CurrentCallReference = currCallRef;
            callDto.SecondaryCallReference = secCallRef;
        }

        private async Task PublishCallEnd(CallDto callDto)
        {
            _logger.DebugFormat("Publishing end call with status:{0} and calltype:{1}", callDto.Status, callDto.CallType);
            // The references are cleared and not restored, since ProcessCallHangup removes the
            // record right after calling this method.
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;
            foreach (ExtensionDto ext in callDto.InvolvedExtensions)
            {
                foreach (string key in MonitoredExtensions.Keys.ToList())
                {
                    ExtensionDto monitored;
                    if (MonitoredExtensions.TryGetValue(key, out monitored) && String.Compare(monitored.Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        EndCallEvent endCallEvent = new EndCallEvent
                        {
                            Handler = typeof(CallManager).Namespace,
                            CallDto = callDto
                        };
                        await AldevikBus.Send(Bus, monitored.ObjectSource, endCallEvent, GetHeaders(key));
                        _logger.DebugFormat("End call status message sent to client: {0} for {1}", key, callDto.Id);
                    }
                }
            }
            // Disconnected is set only after all sends, so the end messages are built with the
            // status the call had before.
            callDto.Status = CallStatusEnum.Disconnected;
        }

        internal async Task PublishPhoneStatus(string sessionId, PhoneStatusEnum phoneStatusEnum)
        {
            if (!String.IsNullOrEmpty(sessionId))
            {
                _logger.DebugFormat("Publishing phone status '{0}' for client {1}", phoneStatusEnum, sessionId);
                UpdatePhoneStatusResponse UpdatePhoneStatusResponse = new UpdatePhoneStatusResponse
                {
                    CurrentStatus = phoneStatusEnum,
                    Result = true,
                };
                // The indexer throws KeyNotFoundException when the session is not in
                // MonitoredExtensions, and that exception reaches the awaiting caller.
                await AldevikBus.Send(Bus, MonitoredExtensions[sessionId].ObjectSource, UpdatePhoneStatusResponse, GetHeaders(sessionId));
            }
            else
            {
                _logger.Error("PublishPhoneStatus: SessionId is empty");
            }
        }
        #endregion

        #region Login/Logout
        internal void ProcessLoginEvent()
        {
            // Login only writes the current registrations to the log; it changes no state.
            LogRegisteredExtensionList();
        }
        #endregion

        #region Register/Unregister Application
        /// <summary>
        /// Register clint extension with call engine
        /// </summary>
        /// <param name="extensionToRegister">Actual extension id to Register</param>
        /// <param name="sessionId">Operator client session id</param>
        internal static bool RegisterPeer(BaseDto extensionToRegister, string sessionId, string userName)
        {
            // Returns true only when GTConnector hands back a non-empty monitor id; a missing
            // extension, an empty monitor id or any exception leaves the map unchanged and returns
            // false.
            bool isRegistered = false;
            try
            {
                if (extensionToRegister != null && !String.IsNullOrEmpty(extensionToRegister.Id))
                {
                    // A fresh ExtensionDto keeps only Id and ObjectSource from the incoming
                    // object; PhoneId is filled from the monitor id below.
                    ExtensionDto extension = new ExtensionDto
                    {
                        Id = extensionToRegister.Id,
                        ObjectSource = extensionToRegister.ObjectSource
                    };
                    //Need to remove duplicate extension ids
                    RemoveDuplicateExtension(extension.Id);

                    // RemoveDuplicateExtension has already stopped monitoring for any other
                    // session holding this extension id, so after a successful registration the
                    // extension belongs to this session alone.
                    _logger.DebugFormat("Registering extension id:{0} [username:{1} and client id:{2}]", extension.Id, userName, sessionId);

                    //Now let us try to register
                    var monitorId = GTConnector.RegisterExtension(extension);
                    if (!String.IsNullOrEmpty(monitorId))
                    {
                        isRegistered = true;
                        extension.PhoneId = monitorId;
                        // An existing entry for this session is overwritten without stopping
                        // monitoring of the extension it held before.
                        if (MonitoredExtensions.Keys.Contains(sessionId))
                            MonitoredExtensions[sessionId] = extension;
                        else
                            MonitoredExtensions.Add(sessionId, extension);
                    }
                    LogRegisteredExtensionList();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return isRegistered;
        }

        /// <summary>
        /// Unregister extension
        /// </summary>
        /// <param name="extensionToUnregister">Actual extension to unregister</param>
        internal bool UnregisterPeer(BaseDto extensionToUnregister, string sessionId)
        {
            // Returns true whenever the extension id is non-empty, even when the session was not
            // registered and nothing was stopped.
            bool isUnregistered = false;
            if (extensionToUnregister != null && !String.IsNullOrEmpty(extensionToUnregister.Id))
            {
                isUnregistered = true;
                _logger.DebugFormat("Unregistering extension id:{0} [session id:{1}]", extensionToUnregister.Id, sessionId);
                if (MonitoredExtensions.Keys.Contains(sessionId))
                {
                    // Monitoring is stopped by session id, the same key the map uses.
                    GTConnector.StopMonitorOnDevice(sessionId);
                    MonitoredExtensions.Remove(sessionId);
                }

                //Removing call details
                var callDto = FindCall(extensionToUnregister.Id);
                if (callDto != null)
                    _calls.Remove(callDto);

                //Final log
                LogRegisteredExtensionList();
            }
            return isUnregistered;
        }

        /// <summary>
        /// Unregister all registered extension
        /// </summary>
        internal static void UnregisterAllExtensions()
        {
            try
            {
                _logger.Debug("Unregistering all extension(s)");
                // The dictionary is only read inside the loop and cleared afterwards, so
                // enumeration is not disturbed; entries with a null value or empty Id are dropped
                // by Clear without StopMonitorOnDevice.
                foreach (var monitoredExt in MonitoredExtensions)
                {
                    if (monitoredExt.Value != null && !String.IsNullOrEmpty(monitoredExt.Value.Id))
                    {
                        _logger.WarnFormat("Unregistering extension id: {0} ", monitoredExt.Value.Id);
                        GTConnector.StopMonitorOnDevice(monitoredExt.Key);
                    }
                }
                // The call list is left as it is; only the session-to-extension map is emptied.
                MonitoredExtensions.Clear();

                _logger.Debug("Unregistered all extension(s) successfully!");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Log all registered extensions
        /// </summary>
        private static void LogRegisteredExtensionList()
        {
            try
            {
                // Exceptions, such as a null value in the map, are logged and never propagate to
                // the registration methods that call this.
                if (MonitoredExtensions.Any())
                {
                    foreach (var monitoredExt in MonitoredExtensions)
                    {
                        _logger.DebugFormat("#Client id:{0} for extension id:{1}", monitoredExt.Key, monitoredExt.Value.Id);
                    }
                }
                else
                {
                    _logger.Info("No extension(s) registered.");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Remove duplicate extention registered
        /// </summary>
        /// <param name="extensionId"></param>
        internal static void RemoveDuplicateExtension(string extensionId)
        {
            // Two passes are needed because removing keys while enumerating Keys would throw;
            // matching ignores case, so registering 201A after another session registered 201a
            // drops that session.
            List<string> filteredItems = new List<string>();
            if (MonitoredExtensions != null && MonitoredExtensions.Count > 0)
            {
                //Grab only matching item with given extension id
                foreach (var client in MonitoredExtensions.Keys)
                {
                    if (String.Compare(MonitoredExtensions[client].Id, extensionId, StringComparison.OrdinalIgnoreCase) == 0)
                        filteredItems.Add(client);
                }
                foreach (var client in filteredItems)
                {
                    if (MonitoredExtensions.Keys.Contains(client))
                    {
                        _logger.DebugFormat("Removing previous moniting device client id:{0}, extension id:{1}", client, MonitoredExtensions[client].Id);
                        // The map entry is removed before monitoring is stopped; if
                        // StopMonitorOnDevice throws, the entry is already gone and the exception
                        // reaches the caller.
                        MonitoredExtensions.Remove(client);
                        GTConnector.StopMonitorOnDevice(client);
                    }
                }
            }
        }
        #endregion

        #region Helper Methods

        internal static CallDto FindCall(string extensionId)
        {
            _logger.DebugFormat("Finding callDto using extension id: {0}", extensionId);
            // The first pass matches the call Id exactly and case-sensitively; only if it fails
            // are the Aliases lists searched for the same string.
            var call = _calls.Find(c => c.Id == extensionId);
            if (call != null)
            {
                _logger.DebugFormat("Found callDto using extension id: {0}", extensionId);
            }
            else
            {
                _logger.DebugFormat("Failed to found callDto using extension id: {0}", extensionId);
                call = _calls.Find(c => c.Aliases.Contains(extensionId));
            }
            return call;
        }

        /// <summary>
        /// Maps a connector monitor id back to its extension through the PhoneId set in
        /// RegisterPeer; a null or empty id returns null without scanning.
        /// </summary>
        internal static ExtensionDto FindExtensionByMonitorId(string monitorId)
        {
            ExtensionDto extension = null;
            if (!String.IsNullOrEmpty(monitorId))
            {
                extension = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == monitorId);
            }
            return extension;
        }

        /// <summary>
        /// Each record gets a new Guid as CallId and a single involved extension equal to its own
        /// Id, which makes the publish methods target the sessions monitoring that extension.
        /// </summary>
        internal static CallDto CreateCallDto(string extensionId, string phoneId, string callerId, CallStatusEnum callStatus)
        {
            var callDto = new CallDto
            {
                Id = extensionId,
                CallId = Guid.NewGuid().ToString(),
                PhoneId = phoneId,
                CallerId = new CallerIdDto
                {
                    Id = callerId,
                    Resolved = false,
                },
            };
            // RawCallerId starts as the parsed caller number; the AttendedTransfer branches later
            // replace it with the extension id.
            callDto.CallerId.RawCallerId = callDto.CallerId.Id;
            callDto.Aliases = new List<string>();
            // StartDateTime is local server time.
            callDto.StartDateTime = DateTime.Now;
            callDto.InvolvedExtensions = new List<ExtensionDto>();
            var xt = new ExtensionDto { Id = callDto.Id, PhoneId = phoneId };
            callDto.InvolvedExtensions.Add(xt);
            callDto.Status = callStatus;
            _logger.DebugFormat("Creating new callDto using extension id: {0}, callstatus: {1}", extensionId, callStatus);
            return callDto;
        }

        /// <summary>
        /// Anonymous is set first, so an empty number, no database match or an exception all leave
        /// the caller anonymous with no CallerDetails.
        /// </summary>
        private void ResolveCallerId(CallDto callDto)
        {
            //set default to Anonymous
            callDto.CallerId.Anonymous = true;
            try
            {
                var callerId = GetCallerId(callDto.CallerId.Id);
                if (callerId != null)
                {
                    callDto.CallerId.Anonymous = false;
                    callDto.CallerId.CallerDetails = new List<CallerInfoDto>();
                    var callerInfo = new CallerInfoDto { ObjectId = callerId.ObjectId, ObjectType = callerId.ObjectType, ObjectSource = callerId.ObjectSource, PhoneNumber = callerId.PhoneNumber };
                    callDto.CallerId.CallerDetails.Add(callerInfo);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Exception in ResolveCallerId: " + ex.Message + " & stacktrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns the first caller entity whose stored number matches, ignoring case, or null when
        /// the number is empty or nothing matches.
        /// </summary>
        private CallerId GetCallerId(string phoneNumber)
        {
            CallerId callerId = null;

            if (!String.IsNullOrEmpty(phoneNumber))
            {
                //Some calls come with dash(-)
                var realPhoneNumber = PhoneNumberParser.ParseNumber(phoneNumber);
                using (PersistenceManager persistenceManager = new PersistenceManager())
                using (IPersistenceManager manager = persistenceManager.CdrPersistenceManager())
                {
                    // The number is bound as a named parameter, and both sides are upper-cased so
                    // the match ignores case.
                    var sessionQuery = manager.Session.CreateQuery("select cid from Dorneno.Kcs.Phone.Entities.CallerId cid where upper(cid.PhoneNumber)=:PhoneNumber");
                    sessionQuery.SetTimeout(-1);
                    sessionQuery.SetParameter("PhoneNumber", realPhoneNumber.ToUpperInvariant());
                    var callerids = sessionQuery.List<CallerId>();
                    if (callerids != null && callerids.Count > 0)
                    {
                        callerId = callerids[0];
                        // The returned entity's PhoneNumber is replaced with the number as passed
                        // in, so the CallerInfoDto built from it reports that number.
                        callerId.PhoneNumber = phoneNumber;
                    }
                }
            }
            return callerId;
        }


        //using headers to notify the sessionId to relavant client
        private Dictionary<string, string> GetHeaders(string sessionId)
        {
            // rbs2-corr-id is the Rebus correlation id header; setting it to the session id lets
            // each client match the message to its session.
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("rbs2-corr-id", sessionId);
            return headers;
        }

        /// <summary>
        /// Stop communication to tapi connector
        /// </summary>
        internal void Stop()
        {
            // Does nothing when Run never created the connector; the call list and extension map
            // are left as they are.
            if (GTConnector != null)
            {
                GTConnector.StopService();
            }
        }
        #endregion

        #region Gt connector - TAPI event listener

        /// <summary>
        /// Runs on whatever thread the connector raises events on and calls the handlers
        /// synchronously; event types without a case, or payloads that do not cast to the expected
        /// class, are ignored.
        /// </summary>
        private void GTConnector_OnEvent(Object obj, GTEVENTTYPE evt)
        {
            switch (evt)
            {
                case GTEVENTTYPE.DELIVERED_EVENT:
                {
                    GTDeliveredEvent evtobj = obj as GTDeliveredEvent;
                    if (evtobj != null)
                    {
                        ProcessNewCall(evtobj);
                    }
                    break;
                }
                case GTEVENTTYPE.ESTABLISHED_EVENT:
                {
                    GTEstablishedEvent evtobj = obj as GTEstablishedEvent;
                    if (evtobj != null)
                    {
                        ProcessCallEstablished(evtobj);
                    }
                    break;
                }
                case GTEVENTTYPE.HELD_EVENT:
                {
                    GTHeldEvent evtobj = obj as GTHeldEvent;
                    if (evtobj != null)
                    {
                        ProcessCallHeld(evtobj);
                    }
                    break;
                }
                case GTEVENTTYPE.RETRIEVED_EVENT:
                {
                    GTRetrievedEvent evtobj = obj as GTRetrievedEvent;
                    if (evtobj != null)
                    {
                        ProcessCallRetrieved(evtobj);
                    }
                    break;
                }
                case GTEVENTTYPE.DISCONNECTED_EVENT:
                {
                    GTDisconnectedEvent evtobj = obj as GTDisconnectedEvent;
                    if (evtobj != null)
                    {
                        ProcessCallHangup(evtobj);
                    }
                    break;
                }
                case GTEVENTTYPE.TRANSFERRED_EVENT:
                {
                    GTTransferredEvent evtobj = obj as GTTransferredEvent;
                    if (evtobj != null)
                    {
                        ProcessCallTransferred(evtobj);
                    }
                    break;
                }
                case GTEVENTTYPE.FAILED_EVENT:
                {
                    GTFailedEvent evtobj = obj as GTFailedEvent;
                    if (evtobj != null)
                    {
                        ProcessCallFailed(evtobj);
                    }
                    break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Static state shared by every CallManager instance and the static registration methods.
        /// </summary>
        private static List<CallDto> _calls = new List<CallDto>();
        private static Dictionary<string, ExtensionDto> _monitoredExtensions = new Dictionary<string, ExtensionDto>();

        /// <summary>
        /// Static but assigned only in the constructor, so the static methods log through whichever
        /// logger the last constructed instance set.
        /// </summary>
        private static ILog _logger;
        private IBus _bus;
    }
}
