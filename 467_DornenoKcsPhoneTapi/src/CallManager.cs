/*
 * Tracks calls on monitored phone extensions from TAPI line events and reports new calls, call
 * changes, call ends and phone status to the client session that owns each extension, over a Rebus
 * bus. Run creates the shared TapiDialer and routes its events through TapiDialer_LineEvent to the
 * Process* methods. Those methods find the call through FindCall and update its status and its two
 * TAPI call references. All state is static: MonitoredExtensions maps a session id to its
 * extension, and Calls holds one CallDto per tracked call, keyed by extension id. RegisterPeer and
 * UnregisterPeer change the extension map and save it with WriteMonitorExtension, so that the next
 * Run can send logout responses to those sessions from the saved list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Server;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Phone.Global;
using log4net;
using Dorneno.Kcs.Core.Entities;
using JulMar.Atapi;
using Dorneno.Kcs.Phone.Server.Shared.RequestAllocationManagement.Messages;
using Rebus.Bus;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using NHibernate;
using NHibernate.Criterion;
using Dorneno.Kcs.SupportClasses.Phone;
using Dorneno.Kcs.Core.Server.Shared.CallDetailRecord.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Messages.Server;
using Dorneno.Kcs.Core.CTM.Messages.CtmHandler.Context;
using Dorneno.Kcs.Core.Interfaces.Server;

namespace Dorneno.Kcs.Phone.Tapi
{
    /// <summary>
    /// Every field is static, so all instances share one dialer, one bus, one extension map and one
    /// call list. Run must complete before RegisterPeer can succeed, because registration goes
    /// through TapiDialer.
    /// </summary>
    internal class CallManager
    {
        static log4net.ILog _logger;
        static IBus _bus;
        /// <summary>
        /// Sets static fields from an instance constructor, so creating a second CallManager
        /// replaces the bus and logger for every caller.
        /// </summary>
        internal CallManager(IBus bus)
        {
             _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(CallManager));
        }

        /// <summary>
        /// Every AldevikBus.Send call in this class goes out through this bus.
        /// </summary>
        static IBus Bus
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

        /// <summary>
        /// List of extensions where kcs is currently monitoring on
        /// </summary>
        static Dictionary<string, ExtensionDto> _monitoredExtensions = new Dictionary<string, ExtensionDto>();

        /// <summary>
        /// Keyed by client session id. That key is also the correlation header of every message and
        /// the argument to StopMonitorOnDevice. Lookups by extension id scan the values linearly
        /// and match on ExtensionDto.Id.
        /// </summary>
        internal static Dictionary<string, ExtensionDto> MonitoredExtensions
        {
            get
            {
                return _monitoredExtensions;
            }
        }

        /// <summary>
        /// Listof current calls
        /// </summary>
        static List<CallDto> _calls = new List<CallDto>();

        /// <summary>
        /// Each entry's Id is the extension id it was created for (see CreateCallDto), and FindCall
        /// searches on that Id.
        /// </summary>
        internal static List<CallDto> Calls
        {
            get
            {
                return _calls;
            }
        }

        /// <summary>
        /// Stays null until Run assigns it. RegisterPeer, UnregisterPeer and the unregister helpers
        /// all depend on it.
        /// </summary>
        internal static TapiDialer TapiDialer;

        /// <summary>
        /// The event handler is attached before Init, so it is in place when the dialer starts.
        /// StopMonitorOnDeviceFromFile then logs out the sessions saved by the previous run and
        /// empties the saved list. Any exception is only logged, which can leave TapiDialer
        /// assigned but not fully initialised.
        /// </summary>
        internal void Run()
        {
            try
            {
                _logger.Debug("Initializing TAPI dialier");
                TapiDialer = new TapiDialer();
                TapiDialer.LineEvent += new TapiDialerEventHandler(TapiDialer_LineEvent);
                TapiDialer.Init(this);
                StopMonitorOnDeviceFromFile();
                _logger.Debug("Initialized TAPI dialier sucessfully!");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Logs out every registered session, telling each one that the system logged it out and
        /// whether its extension was unregistered.
        /// </summary>
        internal void ServerConnectionDown()
        {
            try
            {
                if (MonitoredExtensions.Count > 0)
                {
                    // Iterates a ToList snapshot because UnregisterPeer removes the entry from
                    // MonitoredExtensions. Enumerating the dictionary itself while it changes
                    // would throw InvalidOperationException.
                    foreach (KeyValuePair<string, ExtensionDto> de in MonitoredExtensions.ToList())
                    {
                        UnregisterPeerResponse response = new UnregisterPeerResponse();
                        response.LogoutBySystem = true;
                        response.Success = this.UnregisterPeer(de.Value, de.Key);
                        // de.Value still refers to the removed extension, so its ObjectSource is
                        // still available after UnregisterPeer has dropped the entry.
                        AldevikBus.Send(Bus, de.Value.ObjectSource, response, GetHeaders(de.Key));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Handles an incoming call on an address. The address string is matched against the Id of
        /// the registered extensions. During an attended transfer the event is ignored, so the
        /// existing CallDto keeps the original caller. Otherwise any older call for the extension
        /// is replaced by a fresh CallDto with status New, its caller is looked up in the database,
        /// and the call is published.
        /// </summary>
        internal void ProcessNewCall(TapiCall tapiCall)
        {
            _logger.Debug("[START]: Processing call ringing event");
            if (tapiCall != null)
            {
                // The caller number is normalised here, and GetCallerId normalises it a second
                // time before querying.
                var callerNumber = PhoneNumberParser.ParseNumber(tapiCall.CallerId);
                string extensionId = tapiCall.Address.Address;

                if (!string.IsNullOrEmpty(extensionId))
                {
                    _logger.DebugFormat("Calling to extension id:{0} from caller:{1}", extensionId, callerNumber);

                    ExtensionDto monitoredExtension = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == extensionId);
                    if (monitoredExtension != null && !string.IsNullOrEmpty(monitoredExtension.Id))
                    {
                        CallDto existingCallDto = FindCall(monitoredExtension.Id);
                        // In AttendedTransfer the DTO already represents the customer call.
                        // ProcessCallDialing and ProcessCallEstablished attach the consultation
                        // leg to it as the secondary reference, so no new DTO is built.
                        if (existingCallDto != null && existingCallDto.Status == CallStatusEnum.AttendedTransfer)
                        {
                            _logger.Debug("Current call status is AttendedTransfer hence returning");
                            if (existingCallDto.CurrentCallReference != null)
                            {
                                _logger.Debug("ProcessNewCall:" + existingCallDto.Id + ", CurrentCallReference != null");
                            }

                            if (existingCallDto.SecondaryCallReference != null)
                            {
                                _logger.Debug("ProcessNewCall:" + existingCallDto.Id + ", SecondaryCallReference != null");
                            }

                            return;
                        }

                        // The old DTO is dropped without publishing an end. FindCall returns the
                        // first match, so a stale entry left in the list would keep shadowing the
                        // new one.
                        if (existingCallDto != null)
                        {
                            _calls.Remove(existingCallDto);
                        }

                        // The extension id is passed both as the DTO Id and as its phoneId.
                        CallDto newCallDto = CreateCallDto(monitoredExtension.Id, extensionId, callerNumber, CallStatusEnum.New);
                        newCallDto.CurrentCallReference = tapiCall;
                        _calls.Add(newCallDto);

                        //Resolve callerid using database
                        ResolveCallerId(newCallDto);
                        PublishNewCall(newCallDto);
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
        /// Never creates a call. It only attaches an outgoing leg to the extension's existing
        /// CallDto. In AttendedTransfer, the first dialed leg becomes the secondary reference;
        /// later legs are ignored once it is set. In Transfered, the leg fills an empty current
        /// reference, or replaces it when both legs have the same CalledId.
        /// </summary>
        internal void ProcessCallDialing(TapiCall call)
        {
            _logger.Debug("[START]: Processing call dialing event");
            if (call != null)
            {
                ExtensionDto monitoredExtension = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == call.Address.Address);

                if (monitoredExtension != null && !string.IsNullOrEmpty(monitoredExtension.Id))
                {
                    CallDto existingCallDto = FindCall(monitoredExtension.Id);

                    if (call != null && existingCallDto != null)
                    {
                        _logger.DebugFormat("ProcessCallDialing: Current call status: {0} for {1}", existingCallDto.Status, existingCallDto.Id);

                        if (existingCallDto.Status == CallStatusEnum.AttendedTransfer && existingCallDto.SecondaryCallReference == null)
                        {
                            _logger.DebugFormat("ProcessCallDialing: Secondary call reference set for {0}", existingCallDto.Id);
                            existingCallDto.SecondaryCallReference = call;
                        }

                        // A call has one status, so at most one of these two branches runs for a
                        // given event.
                        if (existingCallDto.Status == CallStatusEnum.Transfered)
                        {
                            if (existingCallDto.CurrentCallReference == null)
                            {
                                existingCallDto.CurrentCallReference = call;
                            }
                            else
                            {
                                TapiCall existingTapiCall = existingCallDto.CurrentCallReference as TapiCall;

                                //Allow to overwrite when agent transfer back (ex: If transfer to phonenumber and that phonenumber transfer back to original caller)
                                if (existingTapiCall != null && string.Compare(existingTapiCall.CalledId, call.CalledId, true) == 0)
                                {
                                    _logger.DebugFormat("ProcessCallDialing: Current call reference set for {0}", existingCallDto.Id);
                                    existingCallDto.CurrentCallReference = call;
                                }
                            }
                        }
                    }
                }
            }

            _logger.Debug("[END]: Processing call dialing event");
        }

        /// <summary>
        /// Reached when a call goes to Connected from Offering or Dialing. In AttendedTransfer, the
        /// DTO is rewritten to describe the internal consultation leg. The caller becomes the
        /// monitored extension, and the real caller is kept in OriginalCallerId so a hangup or a
        /// failed transfer can restore it. In every other case the connected call only becomes the
        /// current reference.
        /// </summary>
        internal void ProcessCallEstablished(TapiCall call)
        {
            _logger.Debug("[START]: Processing call established event");
            if (call != null)
            {
                ExtensionDto monitoredExtension = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == call.Address.Address);

                if (monitoredExtension != null)
                {
                    CallDto existingCallDto = FindCall(monitoredExtension.Id);
                    if (existingCallDto != null)
                    {
                        _logger.DebugFormat("ProcessCallEstablished: Current call status: {0} for extension id: {1}", existingCallDto.Status, monitoredExtension.Id);

                        if (existingCallDto.Status == CallStatusEnum.AttendedTransfer)
                        {
                            //For warm transfer, second new event is not received, hence resetting the CallDto with new caller
                            _logger.Debug("Established event after initiating warm transfer.");
                            // The original caller must be read before the CallerIdDto is replaced
                            // on the next line.
                            string originalCallerId = existingCallDto.CallerId.Id;
                            existingCallDto.CallerId = new CallerIdDto();
                            existingCallDto.CallerId.Id = monitoredExtension.Id;
                            existingCallDto.CallerId.Resolved = true;
                            existingCallDto.CallerId.RawCallerId = existingCallDto.CallerId.Id;
                            existingCallDto.CallerId.OriginalCallerId = originalCallerId;
                            existingCallDto.CallType = CallType.Internal;

                            // Resetting the list to one entry whose Id is the DTO's own Id means
                            // PublishCallChange only reaches sessions whose extension matches that
                            // Id.
                            existingCallDto.InvolvedExtensions = new List<ExtensionDto>();

                            ExtensionDto extd = new ExtensionDto(); //Fake extension values to populate call id
                            extd.Id = existingCallDto.Id;
                            existingCallDto.InvolvedExtensions.Add(extd);
                            existingCallDto.SecondaryCallReference = call;
                        }
                        else
                        {
                            existingCallDto.CurrentCallReference = call;
                        }

                        // The previous status is kept so that a DTO that was OnHold becomes
                        // Established without any change being published.
                        CallStatusEnum prevCallStatus = existingCallDto.Status;
                        existingCallDto.Status = CallStatusEnum.Established;

                        if (prevCallStatus != CallStatusEnum.OnHold)
                        {
                            PublishCallChange(existingCallDto);
                        }

                        if (existingCallDto.CurrentCallReference != null)
                        {
                            _logger.DebugFormat("ProcessCallEstablished: CurrentCallReference != null: {0}", existingCallDto.Id);
                        }

                        if (existingCallDto.SecondaryCallReference != null)
                        {
                            _logger.DebugFormat("ProcessCallEstablished: SecondaryCallReference != null: {0}", existingCallDto.Id);
                        }
                    }
                }
            }

            _logger.Debug("[END]: Processing call established event");
        }

        /// <summary>
        /// Reached from an Idle state and from ProcessCallFailed. When there is a secondary leg,
        /// three cases apply. If the ended call's CalledId matches the secondary leg, the
        /// consultation ended: the call returns to OnHold with the original caller, and the
        /// secondary reference is dropped. If it does not match and Query is empty, the customer
        /// hung up: the secondary leg becomes the current reference. Otherwise Query is cleared and
        /// nothing is published. Without a secondary leg, a match on the primary CalledId ends the
        /// call and removes it.
        /// </summary>
        internal void ProcessCallHangup(TapiCall call)
        {
            _logger.Debug("[START]: Processing call hangup event");
            if (call != null)
            {
                ExtensionDto monitoredExtension = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == call.Address.Address);

                if (monitoredExtension != null && !string.IsNullOrEmpty(monitoredExtension.Id))
                {
                    CallDto existingCallDto = FindCall(monitoredExtension.Id);

                    if (existingCallDto != null)
                    {
                        TapiCall existingPrimaryCall = existingCallDto.CurrentCallReference as TapiCall;
                        TapiCall existingSecondaryCall = existingCallDto.SecondaryCallReference as TapiCall;

                        if (existingSecondaryCall != null)
                        {
                            if (String.Compare(call.CalledId, existingSecondaryCall.CalledId, true) == 0)
                            {
                                existingCallDto.Status = CallStatusEnum.OnHold;
                                existingCallDto.CallType = CallType.Unknown;
                                existingCallDto.CallerId.Id = existingCallDto.CallerId.OriginalCallerId;
                                existingCallDto.CallerId.RawCallerId = existingCallDto.CallerId.Id;
                                // Publishing comes before the secondary reference is cleared.
                                // PublishCallChange restores both references after sending, so
                                // clearing first would make no difference to the message, and
                                // clearing afterwards keeps the null.
                                PublishCallChange(existingCallDto);
                                existingCallDto.SecondaryCallReference = null;

                                _logger.DebugFormat("Processing call hangup for secondary call: {0}", existingCallDto.Id);
                            }
                            else if (String.IsNullOrEmpty(existingCallDto.Query))
                            {
                                _logger.Debug("Processing Customer call hangup event");
                                // The consultation leg is now the only live call, so it becomes
                                // the primary reference.
                                existingCallDto.CurrentCallReference = existingSecondaryCall;
                                existingCallDto.SecondaryCallReference = null;
                                existingCallDto.IsCustomerHangedUp = true;
                                PublishCallChange(existingCallDto);
                                // The flag is raised only for this one publish and then cleared,
                                // so later changes to the same DTO do not carry it.
                                existingCallDto.IsCustomerHangedUp = false;
                            }
                            else
                            {
                                //Setting to empty just to identify everything is working fine for single consult transfer scenario
                                existingCallDto.Query = string.Empty;
                            }
                        }
                        else if (existingPrimaryCall != null && string.Compare(call.CalledId, existingPrimaryCall.CalledId, true) == 0)
                        {
                            _logger.DebugFormat("Processing call hangup for primary call: {0}", existingCallDto.Id);
                            // PublishCallEnd clears both TAPI references and marks the DTO Ended
                            // before it is taken out of Calls.
                            PublishCallEnd(existingCallDto);
                            _calls.Remove(existingCallDto);
                        }
                    }
                }
            }

            // Runs after every hangup event, whether or not a call matched, and lists the calls
            // still tracked.
            _logger.DebugFormat("Total active calls:{0}", _calls.Count);
            if (_calls != null && _calls.Any())
            {
                foreach (CallDto activeCall in _calls)
                {
                    _logger.DebugFormat("Active extension id:{0}, call status:{1}, called id:{2}", activeCall.Id, activeCall.Status, activeCall.CalledId);
                }
            }

            _logger.Debug("[END]: Processing call hangup event");
        }

        /// <summary>
        /// While a transfer is in progress a hold event leaves the DTO untouched, so status and
        /// references keep following the transfer. Otherwise the held call becomes the current
        /// reference, the status becomes OnHold, and any secondary leg is forgotten. No message is
        /// published for a hold.
        /// </summary>
        internal void ProcessCallHeld(TapiCall call)
        {
            _logger.Debug("[START]: Processing call held event");
            if (call != null)
            {
                ExtensionDto monitoredExtension = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == call.Address.Address);

                if (monitoredExtension != null && !string.IsNullOrEmpty(monitoredExtension.Id))
                {
                    CallDto existingCallDto = FindCall(monitoredExtension.Id);

                    if (existingCallDto != null)
                    {
                        _logger.DebugFormat("ProcessCallHeld: Current call status: {0} for {1}", existingCallDto.Status, existingCallDto.Id);

                        if (existingCallDto.Status == CallStatusEnum.AttendedTransfer || existingCallDto.Status == CallStatusEnum.Transfered)
                        {
                            return;
                        }

                        _logger.DebugFormat("Processing call held for {0}", existingCallDto.Id);
                        existingCallDto.CurrentCallReference = call;
                        existingCallDto.Status = CallStatusEnum.OnHold;
                        existingCallDto.SecondaryCallReference = null;
                    }
                }
            }

            _logger.Debug("[END]: Processing call Held event");
        }

        /// <summary>
        /// Reached when a call goes from OnHold to Connected. It uses the same transfer guard as
        /// ProcessCallHeld, then sets Established with the resumed call as the current reference.
        /// No message is published.
        /// </summary>
        internal void ProcessCallRetrieved(TapiCall call)
        {
            _logger.Debug("[START]: Processing call resume event");
            if (call != null)
            {
                ExtensionDto monitoredExtension = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == call.Address.Address);

                if (monitoredExtension != null && !string.IsNullOrEmpty(monitoredExtension.Id))
                {
                    CallDto existingCallDto = FindCall(monitoredExtension.Id);

                    if (existingCallDto != null)
                    {
                        _logger.DebugFormat("ProcessCallRetrieved: Current call status: {0} for {1}", existingCallDto.Status, existingCallDto.Id);

                        if (existingCallDto.Status == CallStatusEnum.AttendedTransfer || existingCallDto.Status == CallStatusEnum.Transfered)
                        {
                            return;
                        }

                        _logger.DebugFormat("Processing call resuming for {0}", existingCallDto.Id);
                        existingCallDto.CurrentCallReference = call;
                        existingCallDto.Status = CallStatusEnum.Established;
                    }
                }
            }
            _logger.Debug("[END]: Processing call Resume event");
        }

        /// <summary>
        /// The failed call is compared by CalledId against both legs, and both checks can act on
        /// one event. A failed secondary leg causes TerminateCall on the owning session. A failed
        /// primary leg is handled exactly like a hangup, which publishes the end and removes the
        /// call.
        /// </summary>
        internal void ProcessCallFailed(TapiCall call)
        {
            _logger.Debug("[START]: Processing call failed event");
            if (call != null)
            {
                ExtensionDto monitoredExtension = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == call.Address.Address);

                if (monitoredExtension != null && !string.IsNullOrEmpty(monitoredExtension.Id))
                {
                    CallDto existingCallDto = FindCall(monitoredExtension.Id);

                    if (existingCallDto != null)
                    {
                        if (existingCallDto.SecondaryCallReference != null)
                        {
                            TapiCall existingSecondaryCall = existingCallDto.SecondaryCallReference as TapiCall;
                            if (existingSecondaryCall != null && call != null && String.Compare(existingSecondaryCall.CalledId, call.CalledId, true) == 0)
                            {
                                try
                                {
                                    // Reverse lookup of the session id by reference equality on
                                    // the ExtensionDto value. If no entry matches, Key is the
                                    // default null string.
                                    var monitoredKey = MonitoredExtensions.FirstOrDefault(ext => ext.Value == monitoredExtension).Key;

                                    TapiDialer.TerminateCall(monitoredKey);
                                }
                                catch (Exception ex)
                                {
                                    _logger.Error("Terminate call: Error:");
                                    _logger.Error(ex);
                                }
                            }
                        }

                        if (existingCallDto.CurrentCallReference != null)
                        {
                            TapiCall existingPrimaryCall = existingCallDto.CurrentCallReference as TapiCall;
                            if (existingPrimaryCall != null && call != null && String.Compare(existingPrimaryCall.CalledId, call.CalledId, true) == 0)
                            {
                                this.ProcessCallHangup(call);
                            }
                        }
                    }
                }
            }

            _logger.Debug("[END]: Processing call failed event");
        }

        /// <summary>
        /// Does the same reset as the secondary-leg hangup branch, but for a DTO the caller
        /// supplies. The call goes back to OnHold with the caller saved in OriginalCallerId, the
        /// change is published, and the secondary leg is dropped. A null DTO does nothing.
        /// </summary>
        internal void ProcessTransferCallFailed(CallDto callDto)
        {
            if (callDto != null)
            {
                _logger.Debug("[START]: Processing transfer call failed");

                callDto.Status = CallStatusEnum.OnHold;
                callDto.CallType = CallType.Unknown;
                callDto.CallerId.Id = callDto.CallerId.OriginalCallerId;
                callDto.CallerId.RawCallerId = callDto.CallerId.Id;
                PublishCallChange(callDto);
                callDto.SecondaryCallReference = null;

                _logger.Debug("[END]: Processing transfer call failed");
            }
        }
       
        /// <summary>
        /// Both TAPI call references are nulled while the messages are sent and restored
        /// afterwards, so the CallDto carries no TapiCall objects during Send. Each pair of an
        /// involved extension and a session whose extension Id matches (ignoring case) gets one
        /// message. Example: a DTO from CreateCallDto lists only its own extension, so only
        /// sessions registered on that extension are told.
        /// </summary>
        private void PublishNewCall(CallDto callDto)
        {
            _logger.DebugFormat("Publishing new call with status:{0} and calltype:{1}", callDto.Status, callDto.CallType);

            object tmpCurrentCallReference = callDto.CurrentCallReference;
            object tmpSecondaryCallReference = callDto.SecondaryCallReference;

            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;
            foreach (ExtensionDto involvedExtension in callDto.InvolvedExtensions)
            {
                foreach (string clientId in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[clientId].Id, involvedExtension.Id, true) == 0)
                    {
                        // Every message in the loop wraps the same CallDto instance rather than a
                        // copy.
                        NewCallEvent newCall = new NewCallEvent() {
                                                                      CallDto = callDto, Handler = typeof(CallManager).Namespace
                                                                  };
                        // Make sure that the CallStatusEnum matches the call.
                        newCall.CallDto.Status = callDto.Status;
                        AldevikBus.Send(Bus, MonitoredExtensions[clientId].ObjectSource, newCall, GetHeaders(clientId));
                        _logger.DebugFormat("New call status message sent to client: {0} for {1}", clientId, callDto.Id);
                    }
                }
            }
            callDto.CurrentCallReference = tmpCurrentCallReference;
            callDto.SecondaryCallReference = tmpSecondaryCallReference;
        }

        /// <summary>
        /// Uses the same reference detach and restore and the same fan-out as PublishNewCall. In
        /// addition, HandlerId is set to the user logged on for the receiving session. Because all
        /// messages share one DTO, HandlerId is left holding the user of the last matched session.
        /// </summary>
        private void PublishCallChange(CallDto callDto)
        {
            _logger.DebugFormat("Publishing change call with status:{0} and calltype:{1}", callDto.Status, callDto.CallType);

            object tmpCurrentCallReference = callDto.CurrentCallReference;
            object tmpSecondaryCallReference = callDto.SecondaryCallReference;
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;
            foreach (ExtensionDto involvedExtension in callDto.InvolvedExtensions)
            {
                foreach (string clientId in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[clientId].Id, involvedExtension.Id, true) == 0)
                    {
                        CallStatusChangedEvent status = new CallStatusChangedEvent();
                        status.Handler = typeof(CallManager).Namespace;
                        status.CallDto = callDto;
                        status.CallDto.HandlerId = PhoneHelper.GetLogOnUserBySessionId(clientId).Id;

                        AldevikBus.Send(Bus, MonitoredExtensions[clientId].ObjectSource, status, GetHeaders(clientId));
                        _logger.DebugFormat("Change call status message sent to client: {0} for {1}", clientId, callDto.Id);
                    }
                }
            }

            callDto.CurrentCallReference = tmpCurrentCallReference;
            callDto.SecondaryCallReference = tmpSecondaryCallReference;
        }

        /// <summary>
        /// The references are cleared but not restored, because callers remove the DTO right
        /// afterwards. The status becomes Ended only after the loop, so the DTO still has its
        /// previous status while each send runs.
        /// </summary>
        private void PublishCallEnd(CallDto callDto)
        {
            _logger.DebugFormat("Publishing end call with status:{0} and calltype:{1}", callDto.Status, callDto.CallType);

            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;
            foreach (ExtensionDto involvedExtension in callDto.InvolvedExtensions)
            {
                foreach (string clientId in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[clientId].Id, involvedExtension.Id, true) == 0)
                    {
                        EndCallEvent newCall = new EndCallEvent() {
                                                                      CallDto = callDto, Handler = typeof(CallManager).Namespace
                                                                  };
                        AldevikBus.Send(Bus, MonitoredExtensions[clientId].ObjectSource, newCall, GetHeaders(clientId));
                        _logger.DebugFormat("End call status message sent to client: {0} for {1}", clientId, callDto.Id);
                    }
                }
            }
            callDto.Status = CallStatusEnum.Ended;
        }

        /// <summary>
        /// Called for StatusChanged dialer events. The dictionary indexer is used directly, so
        /// sessionId must already be a key of MonitoredExtensions. An empty session id is only
        /// logged.
        /// </summary>
        internal void PublishPhoneStatus(string sessionId, PhoneStatusEnum phoneStatusEnum)
        {
            if (!string.IsNullOrEmpty(sessionId))
            {
                _logger.DebugFormat("Publishing phone status '{0}' for client {1}", phoneStatusEnum, sessionId);
                UpdatePhoneStatusResponse response = new UpdatePhoneStatusResponse();
                response.CurrentStatus = phoneStatusEnum;
                response.Result = true;
                AldevikBus.Send(Bus, MonitoredExtensions[sessionId].ObjectSource, response, GetHeaders(sessionId));
            }
            else
            {
                _logger.Error("PublishPhoneStatus: SessionId is empty");
            }
        }

        /// <summary>
        /// Any other session holding the same extension id is unregistered first, so an extension
        /// is monitored for at most one session. If the dialer returns a line, its id is stored as
        /// PhoneId and the session entry is added or overwritten. The list is logged and saved
        /// whether or not a line was obtained. Exceptions are logged and reported as false.
        /// </summary>
        internal static bool RegisterPeer(ExtensionDto extensionToRegister, string sessionId, string userName)
        {
            bool result = false;
            try
            {
                if (extensionToRegister != null && !string.IsNullOrEmpty(extensionToRegister.Id))
                {
                    // A duplicate extension is the same extension number registered on different sessions.
                    // It can never work for calls, so it is always removed.
                    RemoveDuplicateExtension(extensionToRegister.Id);

                    _logger.DebugFormat("Registering extension id:{0} [username:{1} and client id:{2}]", extensionToRegister.Id, userName, sessionId);
                    TapiLine line = TapiDialer.InitializePhone(extensionToRegister);
                    if (line != null)
                    {
                        // FindExtensionByMonitorId matches on this value.
                        extensionToRegister.PhoneId = line.Id.ToString();

                        // A session maps to one extension, so registering again under the same
                        // session id overwrites the previous entry.
                        if (MonitoredExtensions.Keys.Contains(sessionId))
                        {
                            MonitoredExtensions[sessionId] = extensionToRegister;
                        }
                        else
                        {
                            MonitoredExtensions.Add(sessionId, extensionToRegister);
                        }
                        result = true;
                    }
                    LogRegisteredExtensionList();
                    WriteMonitorExtension();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// Returns true for any extension with a non-empty Id, even when the session was not
        /// registered. Monitoring is stopped and the entry removed only if the session exists. Any
        /// tracked call for the extension is dropped without publishing an end. The list is then
        /// logged and saved again.
        /// </summary>
        internal bool UnregisterPeer(BaseDto extensionToUnregister, string sessionId)
        {
            bool result = false;
            if (extensionToUnregister != null && !string.IsNullOrEmpty(extensionToUnregister.Id))
            {
                result = true;
                _logger.DebugFormat("Unregistering extension id:{0} [session id:{1}]", extensionToUnregister.Id, sessionId);

                if (MonitoredExtensions.Keys.Contains(sessionId))
                {
                    TapiDialer.StopMonitorOnDevice(sessionId);

                    MonitoredExtensions.Remove(sessionId);                    
                }

                CallDto existingCallDto = FindCall(extensionToUnregister.Id);
                if (existingCallDto != null)
                {
                    _calls.Remove(existingCallDto);
                }

                LogRegisteredExtensionList();
                WriteMonitorExtension();
            }
            return result;
        }

        /// <summary>
        /// The foreach enumerates the dictionary directly, which works because nothing is removed
        /// inside the loop. Clear runs afterwards, and it also runs when the map is already empty.
        /// </summary>
        internal static void UnregisterAllExtensions()
        {
            try
            {
                _logger.Debug("Unregistering all extension(s)");
                if (MonitoredExtensions != null && MonitoredExtensions.Any())
                {
                    foreach (KeyValuePair<string, ExtensionDto> monitoredExtensionPair in MonitoredExtensions)
                    {
                        if (monitoredExtensionPair.Value != null && !string.IsNullOrEmpty(monitoredExtensionPair.Value.Id))
                        {
                            _logger.WarnFormat("Unregistering extension id: {0} ", monitoredExtensionPair.Value.Id);
                            TapiDialer.StopMonitorOnDevice(monitoredExtensionPair.Key);
                        }
                    }
                }
                MonitoredExtensions.Clear();
                _logger.Debug("Unregistered all extension(s) successfully!");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Only for diagnostics. Any exception is logged and swallowed.
        /// </summary>
        private static void LogRegisteredExtensionList()
        {
            try
            {
                if (MonitoredExtensions.Any())
                {
                    foreach (KeyValuePair<string, ExtensionDto> monitoredExtensionPair in MonitoredExtensions)
                    {
                        _logger.DebugFormat("#Client id:{0} for extension id:{1}", monitoredExtensionPair.Key, monitoredExtensionPair.Value.Id);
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
        /// Matching ignores case. Keys are collected first and removed in a second pass, because
        /// removing entries while enumerating Keys would throw. Example: with sessions A→"201" and
        /// B→"305", registering "201" for session C removes A and stops its monitoring. If the same
        /// session registers again, its own entry is removed here and then added back by
        /// RegisterPeer.
        /// </summary>
        internal static void RemoveDuplicateExtension(string extensionId)
        {
            List<string> keysToRemove = new List<string>();
            if (MonitoredExtensions != null && MonitoredExtensions.Count > 0)
            {
                foreach (var key in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[key].Id, extensionId, true) == 0)
                    {
                        keysToRemove.Add(key);
                    }
                }

                foreach (var key in keysToRemove)
                {
                    if (MonitoredExtensions.Keys.Contains(key))
                    {
                        _logger.DebugFormat("Removing previous moniting device client id:{0}, extension id:{1}", key, MonitoredExtensions[key].Id);                        
                        MonitoredExtensions.Remove(key);

                        TapiDialer.StopMonitorOnDevice(key);
                    }
                }
            }
        }

        /// <summary>
        /// First looks for an ordinal, case-sensitive match on the DTO Id. Failing that, it takes
        /// the first DTO whose Aliases contain the id, and returns null if neither search finds
        /// one. The caller identifies the extension, so each Process* method reaches its call
        /// through here.
        /// </summary>
        internal static CallDto FindCall(string extensionId)
        {
            _logger.DebugFormat("Finding callDto using extension id: {0}", extensionId);
            var foundCall = _calls.Find(delegate(CallDto call) { return call.Id == extensionId; });
            if (foundCall != null)
            {
                _logger.DebugFormat("Found callDto using extension id: {0}", extensionId);
            }
            else
            {
                _logger.DebugFormat("Failed to found callDto using extension id: {0}", extensionId);
                foundCall = _calls.Find(delegate (CallDto call) { return call.Aliases.Contains(extensionId); });
            }
            return foundCall;
        }

        
        /// <summary>
        /// Maps a dialer line id back to its extension through the PhoneId that RegisterPeer
        /// stored. Returns null for an empty or unknown id.
        /// </summary>
        internal static ExtensionDto FindExtensionByMonitorId(string monitorId)
        {
            ExtensionDto ext = null;
            if (!string.IsNullOrEmpty(monitorId))
            {
                ext = MonitoredExtensions.Values.FirstOrDefault(monitoredExtension => monitoredExtension.PhoneId == monitorId);
            }
            return ext;
        }

        /// <summary>
        /// Builds a call keyed by the extension id with a fresh GUID as CallId. The caller starts
        /// unresolved, with the raw value copied from the id. The start time is local, the alias
        /// list is empty, and InvolvedExtensions holds a single entry for the extension itself.
        /// That entry is what lets the publish methods find the owning session.
        /// </summary>
        internal static CallDto CreateCallDto(string extensionId, string phoneId, string callerId, CallStatusEnum callStatus)
        {
            CallDto call = new CallDto()
            {
                Id = extensionId,
                CallId = Guid.NewGuid().ToString(),
                PhoneId = phoneId,
                CallerId = new CallerIdDto() { Id = callerId, Resolved = false }
            };
            call.CallerId.RawCallerId = call.CallerId.Id;
            call.Aliases = new List<string>();
            call.StartDateTime = DateTime.Now;
            call.InvolvedExtensions = new List<ExtensionDto>();
            ExtensionDto extd = new ExtensionDto() { Id = call.Id, PhoneId = phoneId };
            call.InvolvedExtensions.Add(extd);
            call.Status = callStatus;
            _logger.DebugFormat("Creating new callDto using extension id: {0}, callstatus: {1}", extensionId, callStatus);
            return call;
        }

        /// <summary>
        /// The caller is marked anonymous first, so a missing match or a failed lookup leaves it
        /// anonymous. A match fills one CallerInfoDto with the object reference and phone number of
        /// the stored caller entity.
        /// </summary>
        private void ResolveCallerId(CallDto callDto)
        {
            callDto.CallerId.Anonymous = true;
            try
            {
                CallerId callerId = this.GetCallerId(callDto.CallerId.Id);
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
        /// Queries for stored callers whose upper-cased PhoneNumber equals the upper-cased parsed
        /// number, so the match ignores case. Only the first result is used, and its PhoneNumber is
        /// replaced by the unparsed argument. Returns null for an empty number or when nothing
        /// matches.
        /// </summary>
        private CallerId GetCallerId(string phoneNumber)
        {
            CallerId callerId = null;
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                string parsedNumber = PhoneNumberParser.ParseNumber(phoneNumber);
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (Dorneno.Kcs.Core.Interfaces.Repository.IPersistenceManager cdrPm = pm.CdrPersistenceManager())
                    {
                        IQuery criteria = cdrPm.Session.CreateQuery("select cid from Dorneno.Kcs.Phone.Entities.CallerId cid " +
                                                              "where upper(cid.PhoneNumber)=:PhoneNumber");
                      
                        // SetTimeout(-1) is passed straight through to the NHibernate query.
                        criteria.SetTimeout(-1);
                        criteria.SetParameter("PhoneNumber", parsedNumber.ToUpperInvariant());
                        IList<Dorneno.Kcs.Phone.Entities.CallerId> callerIds = criteria.List<Dorneno.Kcs.Phone.Entities.CallerId>();

                        if (callerIds != null && callerIds.Count > 0)
                        {
                            callerId = callerIds[0];
                            // Restore the number entered/dialed by user
                            callerId.PhoneNumber = phoneNumber;
                        }
                    }
                }
            }
            return callerId;
        }

        /// <summary>
        /// Does nothing if Run never created the dialer.
        /// </summary>
        internal void Stop()
        {
            if (TapiDialer != null)
            {
                TapiDialer.StopService();                
            }
        }

        /// <summary>
        /// Puts the session id in Rebus's correlation-id header, so the receiving client can relate
        /// each message to its session.
        /// </summary>
        static Dictionary<string, string> GetHeaders(string sessionId)
        {
            return new Dictionary<string, string>() { { "rbs2-corr-id", sessionId } };
        }

        /// <summary>
        /// Saves one line per session in the form "session;extension;phoneId;" followed by
        /// Environment.NewLine. An empty map saves an empty string. Example: session "abc" on
        /// extension "201" with line "3" gives "abc;201;3;" and a line break. Errors are logged
        /// only.
        /// </summary>
        internal static void WriteMonitorExtension()
        {
            try
            {
                string monitoredExtensionList = string.Empty;
                if (MonitoredExtensions.Count > 0)
                {
                    foreach (var monitoredExtensionPair in MonitoredExtensions)
                    {
                        monitoredExtensionList += monitoredExtensionPair.Key + ";" + monitoredExtensionPair.Value.Id + ";" + monitoredExtensionPair.Value.PhoneId + ";" + Environment.NewLine;
                    }
                }
                PhoneHelper.WriteMonitorExtension(monitoredExtensionList);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }            
        }

        /// <summary>
        /// Splits the saved text on '\n' and then ';'. Because each line ends with ';', a Windows
        /// line gives four parts, and the trailing '\r' falls into the unused fourth part. The
        /// empty piece after the last newline has only one part and is skipped. Only the session id
        /// of each entry is used. The saved list is emptied afterwards, even when it was already
        /// empty.
        /// </summary>
        internal static void StopMonitorOnDeviceFromFile()
        {
            _logger.Debug("StopMonitorOnDeviceFromFile");
            string text = PhoneHelper.GetMonitorExtensionFromFile();
            if (!string.IsNullOrEmpty(text))
            {
                var extensionList = text.Split('\n');
                if (extensionList != null && extensionList.Length > 0)
                {
                    foreach (var extension in extensionList)
                    {
                        var extensionParts = extension.Split(';');
                        if (extensionParts.Length >= 3)
                        {
                            //[0] is session id, [1] is extension id, [2] is monitor id
                            CallManager.UnregisterDeviceDueToRestart(extensionParts[0]);
                        }
                    }
                }
            }
            PhoneHelper.WriteMonitorExtension("");
        }

        /// <summary>
        /// No registration exists in memory at this point and the saved line has no ObjectSource.
        /// The response therefore goes to the PHONE hub queue, tagged with the client id as
        /// correlation header.
        /// </summary>
        internal static void UnregisterDeviceDueToRestart(string clientId)
        {
            _logger.DebugFormat("Unregistered device from client {0}", clientId);
            var responseMessage =
                        new UnregisterPeerResponse()
                        {
                            LogoutBySystem = true,
                            Success = true
                        };
            AldevikBus.Send(Bus, HubQueueName.PHONE, responseMessage, GetHeaders(clientId));
        }

        /// <summary>
        /// Maps dialer events to handlers. Connected from Offering or Dialing means established,
        /// and Connected from OnHold means resumed. OnHold means held, and Idle means hung up. An
        /// Offering that follows Dialtone is answered automatically. StatusChanged is forwarded as
        /// a phone status. Every other event or state is ignored.
        /// </summary>
        private void TapiDialer_LineEvent(object obj, TapiDialerEvent evt)
        {
            switch (evt)
            {
                case TapiDialerEvent.NewCall:
                    NewCallEventArgs oNewCallArgs = obj as NewCallEventArgs;
                    if (oNewCallArgs != null)
                    {
                        ProcessNewCall(oNewCallArgs.Call);
                    }
                    break;
                case TapiDialerEvent.Ringing:
                    break;
                case TapiDialerEvent.LineInfoChanged:
                    break;
                case TapiDialerEvent.CallStateChanged:
                    CallStateEventArgs oCallArgs = obj as CallStateEventArgs;
                    if (oCallArgs != null)
                    {
                        switch (oCallArgs.CallState)
                        {
                            case CallState.Connected:
                                // A Connected state reached from any other previous state is not
                                // handled.
                                if (oCallArgs.OldCallState == CallState.Offering || oCallArgs.OldCallState == CallState.Dialing)
                                {
                                    //Call is established when connecting the first line
                                    ProcessCallEstablished(oCallArgs.Call);
                                }
                                else if (oCallArgs.OldCallState == CallState.OnHold)
                                {
                                    //Call is resumed
                                    ProcessCallRetrieved(oCallArgs.Call);
                                }
                                break;
                            case CallState.OnHold:
                                ProcessCallHeld(oCallArgs.Call);
                                break;
                            case CallState.Idle:
                                ProcessCallHangup(oCallArgs.Call);
                                break;
                            case CallState.Offering:
                                if (oCallArgs.OldCallState == CallState.Dialtone)
                                {
                                    oCallArgs.Call.Answer();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case TapiDialerEvent.CallInfoChanged:
                    break;
                case TapiDialerEvent.AddressChanged:
                    break;
                case TapiDialerEvent.StatusChanged:
                    StatusEventArgs oStatusArgs = obj as StatusEventArgs;
                    if (oStatusArgs != null)
                    {
                        PublishPhoneStatus(oStatusArgs.SessionId, oStatusArgs.Status);
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
