/*
 * Tracks phone calls on monitored extensions by turning dialer status events into bus messages for
 * client sessions. Run creates the static UxDialer and routes each of its events through
 * UxDialer_OnEvent, which picks one status and dispatches to a Process method. Each Process method
 * finds the session's extension in MonitoredExtensions, finds or creates the CallDto in the shared
 * Calls list, updates its status, call references and caller details, and calls a Publish method.
 * The Publish methods send one message to each session whose extension is in the call's
 * InvolvedExtensions, waiting on every send. Register and Unregister maintain the
 * session-to-extension map and the dialer login, while ExtensionTransfer holds per-extension
 * transfer state that the establish, hangup and failure handlers read and remove. All of this
 * state is static and shared by every instance, so a CallManager must be constructed before static
 * members log, and Run must have created the dialer before Register logs in.
 */
#region Using Statements

using Rebus.Bus;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.SupportClasses.Phone;
using log4net;
using NHibernate;

#endregion

namespace Dorneno.Kcs.Phone.Unexus
{
    /// <summary>
    /// Class having all call status events processing
    /// </summary>
    class CallManager
    {
        #region Private Members

        /// <summary>
        /// Static but assigned only by the constructor, so the static Register, FindCall and
        /// CreateCallDto log through it only after some CallManager has been constructed.
        /// </summary>
        private static ILog _logger;

        private IBus _bus;

        /// <summary>
        /// Active calls, matched by CallDto.Id (the lowercased extension id) or by an alias;
        /// FindCall returns the first match, and a call leaves the list on end, primary failure or
        /// unregistration.
        /// </summary>
        private static List<CallDto> _calls = new List<CallDto>();

        /// <summary>
        /// Maps a client session id to the extension that session monitors; publish methods send to
        /// the ObjectSource of each matching entry and use the key as the correlation header.
        /// </summary>
        private static Dictionary<string, ExtensionDto> _monitoredExtensions = new Dictionary<string, ExtensionDto>();

        /// <summary>
        /// Per-extension transfer state keyed by extension id; its CallType and
        /// IsHoldStateBeforeConsultation are read back here when a transfer ends, and the entry is
        /// then removed.
        /// </summary>
        private static Dictionary<string, TransfercallManager> _extensionTransfer = new Dictionary<string, TransfercallManager>();

        #endregion

        #region Internal Members

        /// <summary>
        /// Created by Run and shared by all static and instance members; Stop and every Register,
        /// Unregister, Hold and Unhold go through this one dialer.
        /// </summary>
        internal static UxDialer UxDialer;

        #endregion

        #region Constructor

        internal CallManager(IBus bus)
        {
            _bus = bus;
            // Every construction reassigns the shared static logger, so the last constructed
            // instance's logger is the one used by all code.
            _logger = LogManager.GetLogger(typeof(CallManager));

        }

        #endregion

        #region Properties

        /// <summary>
        /// Only the publish methods read this, passing it to AldevikBus.Send for every outgoing
        /// message.
        /// </summary>
        private IBus Bus
        {
            get { return _bus; }
            set { _bus = value; }
        }

        /// <summary>
        /// Exposes the live dictionary; the Process methods match ext.Id by exact ordinal equality
        /// against the lowercased event user, which works because Register lowercases extension ids
        /// before storing them.
        /// </summary>
        internal static Dictionary<string, ExtensionDto> MonitoredExtensions
        {
            get { return _monitoredExtensions; }
        }

        /// <summary>
        /// Exposes the live list, so removals made here are seen by every reader.
        /// </summary>
        internal static List<CallDto> Calls
        {
            get { return _calls; }
        }

        /// <summary>
        /// transfering call manager instance
        /// </summary>
        public static Dictionary<string, TransfercallManager> ExtensionTransfer
        {
            get { return _extensionTransfer; }
            // Handlers reach the map through this property, so assigning a new dictionary swaps
            // the transfer state they all read.
            set { _extensionTransfer = value; }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Starts Unexus listener
        /// </summary>
        internal void Run()
        {
            // Creates the dialer, subscribes, then initialises it; any exception is only logged,
            // so the caller cannot tell a failed start and UxDialer may be left created but not
            // initialised.
            try
            {
                UxDialer = new UxDialer();

                // Subscribing before Init means any event raised from Init onward already reaches
                // UxDialer_OnEvent.
                UxDialer.OnEvent += UxDialer_OnEvent;
                UxDialer.Init();
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
        }


        /// <summary>
        /// Processing new call event of caller
        /// </summary>
        /// <param name="uxEvent">Tapi call object received from UxDialer special listener</param>
        internal void ProcessNewCall(UxExtensionCallStatus uxEvent)
        {
            // Handles a Delivered status: creates a Ringing CallDto for the ringing extension and
            // publishes a new-call message, unless a call already exists that must be kept.
            _logger.Debug("[START]: Processing call ringing event");
            if(uxEvent!=null)
            {
                // The caller number comes from the first line's CLI and is normalised by the
                // parser before it is stored as the CallerId.
                string callerId = PhoneNumberParser.ParseNumber(uxEvent.Cli1);
                // Lowercasing the event user in place matches how Register stores ids, and later
                // handlers see the lowercased value on the same event object.
                uxEvent.User = uxEvent.User != null ? uxEvent.User.ToLowerInvariant() : null;
                string extensionId = uxEvent.User; 
                if (!string.IsNullOrEmpty(extensionId))
                {
                    _logger.DebugFormat("Calling to extension id:{0} from caller:{1}", extensionId, callerId);
                    // Searches by extension id rather than by session key; with two sessions
                    // holding one extension the first enumerated wins, which Register's duplicate
                    // removal normally prevents.
                    var extensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == extensionId);
                    if (extensionDto!=null && !string.IsNullOrEmpty(extensionDto.Id))
                    {
                        var callDto = FindCall(extensionDto.Id);
                        if (callDto!=null)
                        {
                            // During an attended transfer the existing call is kept and nothing is
                            // published; only an already present secondary reference is replaced
                            // by this event.
                            if(callDto.Status == CallStatusEnum.AttendedTransfer)
                            {
                                _logger.Debug("Current call status is AttendedTransfer hence returning");
                                if (callDto.CurrentCallReference != null)
                                {
                                    _logger.Debug("ProcessNewCall:" + callDto.Id + ", CurrentCallReference != null");
                                }
                                if (callDto.SecondaryCallReference != null)
                                {
                                    callDto.SecondaryCallReference = uxEvent;
                                    _logger.Debug("ProcessNewCall:" + callDto.Id + ", SecondaryCallReference != null");
                                }
                                return;
                            }
                            
                            //Remove exist active call if Delivered event is called two times
                            if(callDto.Status==CallStatusEnum.Ringing)
                            {
                                // A second Delivered while still Ringing drops the old CallDto so
                                // a fresh one, with a new CallId and start time, replaces it
                                // below.
                                _calls.Remove(callDto);
                            }
                            else
                            {
                                // Any other existing status (Connected, Hold and so on) keeps the
                                // current call and ignores this event.
                                _logger.Debug("callDto is already exists with same ringing state, so ignoring event");
                                return;
                            }
                        }
                        // extensionDto.Id equals extensionId here because the lookup matched on
                        // it, so the call's Id and PhoneId are both the extension id.
                        callDto = CreateCallDto(extensionDto.Id, extensionId, callerId, CallStatusEnum.Ringing);
                        callDto.CurrentCallReference = uxEvent;
                        _calls.Add(callDto);
                        // Resolution runs before publishing so the new-call message already
                        // carries the Anonymous flag and any caller details found in the database.
                        ResolveCallerId(callDto);
                        PublishNewCall(callDto);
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
        /// Processing CallEstablished event when caller is picking up/establishing a phone conversation.Processing when real conversation has started.
        /// </summary>
        /// <param name="uxEvent">Tapi call object received from UxDialer special listener</param>
        internal void ProcessCallEstablished(UxExtensionCallStatus uxEvent)
        {
            // Handles a Connected status: either binds a consultation leg during an attended
            // transfer or marks the primary call connected, then publishes the change and may
            // close a transfer.
            _logger.Debug("[START]: Processing call established event");
            if (uxEvent != null)
            {
                uxEvent.User = uxEvent.User != null ? uxEvent.User.ToLowerInvariant() : null;
                var extensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == uxEvent.User);
                if (extensionDto != null)
                {
                    var callDto = FindCall(extensionDto.Id);
                    if (callDto != null)
                    {
                        _logger.DebugFormat("ProcessCallEstablished: Current call status: {0} for extension id: {1} OriginalCallerId: {2}", callDto.Status,
                            extensionDto.Id, callDto.CallerId.Id);
                        // Example: CurrentActive 2 with status AttendedTransfer takes the
                        // consultation branch; CurrentActive 1, or any other status, takes the
                        // plain connected branch.
                        if (uxEvent.CurrentActive > 1 && callDto.Status == CallStatusEnum.AttendedTransfer)
                        {
                            _logger.Debug("Established event after initiating warm transfer.");
                            string originalCallerId = callDto.CallerId.Id;                            
                            callDto.CallType = CallType.WarmConsultationCall;
                            callDto.SecondaryCallReference = uxEvent;
                            callDto.ServerCallStatus = CallStatusEnum.AttendedTransfer;
                            // The initializer reads callDto.CallerId before the new object is
                            // assigned, so RawCallerId keeps the previous caller number while Id
                            // becomes the extension id.
                            callDto.CallerId = new CallerIdDto
                            {
                                Id = extensionDto.Id,
                                Resolved = true,
                                RawCallerId = callDto.CallerId.Id,
                                OriginalCallerId = originalCallerId
                            };
                            // Involved extensions are reset to the call's own extension, so
                            // messages for the consultation leg go only to the session monitoring
                            // that extension.
                            callDto.InvolvedExtensions = new List<ExtensionDto>
                            {
                                new ExtensionDto
                                {
                                    Id = callDto.Id
                                }
                            };
                        }
                        else
                        {
                            // A plain connect makes this event the primary reference and drops any
                            // consultation leg.
                            callDto.CurrentCallReference = uxEvent;
                            callDto.ServerCallStatus = CallStatusEnum.Connected;
                            callDto.SecondaryCallReference = null;
                            // A non-empty OriginalCallerId means a consultation replaced the
                            // caller id earlier, so the original caller's number and details are
                            // restored.
                            if (!string.IsNullOrEmpty(callDto.CallerId.OriginalCallerId))
                            {
                                AssignOriginalCallerId(callDto);
                            }
                        }
                        
                        // Status becomes Connected in both branches; the previous value is kept
                        // only to decide whether to publish.
                        var previousStatus = callDto.Status;
                        callDto.Status = CallStatusEnum.Connected;
                        //TAB send ringing before timeout therefore timeout will not have any impact on end state,
                        //we need to send connected along with release due to limitation in client hence ignoring if it is unhold
                        if (previousStatus != CallStatusEnum.Hold)
                        {
                            PublishCallChange(callDto);
                        }
                        if (callDto.CurrentCallReference != null)
                            _logger.DebugFormat("ProcessCallEstablished: CurrentCallReference != null: {0}",callDto.Id);
                        if (callDto.SecondaryCallReference != null)
                            _logger.DebugFormat("ProcessCallEstablished: SecondaryCallReference != null: {0}",callDto.Id);
                        // The transfer entry is closed only when no consultation leg remains;
                        // since the status is now Connected, RemoveExtensionTransfer can only
                        // re-hold here, never unhold.
                        if (ExtensionTransfer.ContainsKey(extensionDto.Id) &&
                            callDto.SecondaryCallReference == null)
                        {
                            RemoveExtensionTransfer(extensionDto, callDto, ExtensionTransfer[extensionDto.Id].IsHoldStateBeforeConsultation);
                        }
                    }
                }
            }

            _logger.Debug("[END]: Processing call established event");
        }

        /// <summary>
        /// Precondition: ExtensionTransfer must contain extensionDto.Id, because the indexer throws
        /// otherwise; both callers check ContainsKey first.
        /// </summary>
        private void RemoveExtensionTransfer(ExtensionDto extensionDto, CallDto callDto, bool makeHold)
        {
            _logger.DebugFormat("Removing ExtensionTransfer with ID: {0}", extensionDto.Id);
            // Finds the session key by reference equality with the stored ExtensionDto, since the
            // dialer's Hold and Unhold take the session key, not the extension id.
            KeyValuePair<string, ExtensionDto> key = MonitoredExtensions.FirstOrDefault(ext => ext.Value == extensionDto);
            callDto.CallType = ExtensionTransfer[extensionDto.Id].CallType;
            // Example: status Connected and makeHold true sends Hold; status Hold and makeHold
            // false sends Unhold; Connected with false or Hold with true leaves the line as it is.
            if (callDto.Status == CallStatusEnum.Connected & makeHold)
            {
                _logger.Debug("Previos state was hold so setting hold");
                UxDialer.Hold(key.Key);
            }
            else if (callDto.Status == CallStatusEnum.Hold && !makeHold)
            {
                _logger.Debug("Previos state was unhold so setting unhold");
                UxDialer.Unhold(key.Key);
            }
            // The entry is removed in every case, after the transfer's CallType has been copied
            // back onto the call.
            ExtensionTransfer.Remove(extensionDto.Id);
        }

        private void AssignOriginalCallerId(CallDto callDto)
        {
            // Replaces the caller id with the original number, marked unresolved and changed, then
            // re-resolves it; the new dto has no OriginalCallerId, so a later connect does not
            // restore again.
            _logger.Debug("Original calling number found: " + callDto.CallerId.OriginalCallerId + ", updating the same under caller id details");
            callDto.CallerId = new CallerIdDto
            {
                Id = callDto.CallerId.OriginalCallerId,
                RawCallerId = callDto.CallerId.OriginalCallerId,
                Resolved = false,
                IsCallerChanged = true
            };
            ResolveCallerId(callDto);
        }

        /// <summary>
        /// This will happen when call will be transferred and changing context from inner session to outter session
        /// </summary>
        /// <param name="uxEvent">Tapi call object received from UxDialer special listener</param>
        internal void ProcessCallTransferred(UxExtensionCallStatus uxEvent)
        {
            // Handles a Conferenced status in the same way as a connect, except that the
            // consultation branch is chosen by status alone, without checking CurrentActive.
            _logger.Debug("[START]: Processing call transferred event");
            if (uxEvent != null)
            {
                uxEvent.User = uxEvent.User != null ? uxEvent.User.ToLowerInvariant() : null;
                var extensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == uxEvent.User);
                if (extensionDto != null)
                {
                    var callDto = FindCall(extensionDto.Id);
                    if (callDto != null)
                    {
                        _logger.DebugFormat("transferred: Current call status: {0} for extension id: {1}", callDto.Status, extensionDto.Id);
                      
                        // Unlike the established handler, this branch does not depend on how many
                        // calls are active.
                        if (callDto.Status == CallStatusEnum.AttendedTransfer)
                        {
                            _logger.Debug("Established event after initiating warm transfer.");
                            string originalCallerId = callDto.CallerId.Id;                            
                            callDto.CallerId = new CallerIdDto();
                            callDto.CallerId.Id = extensionDto.Id;
                            callDto.CallerId.Resolved = true;
                            // Here RawCallerId copies the id just assigned, so it holds the
                            // extension id, not the previous caller number.
                            callDto.CallerId.RawCallerId = callDto.CallerId.Id;
                            callDto.CallerId.OriginalCallerId = originalCallerId;
                            //binding consultation call to primary call reference
                            callDto.CallType = CallType.WarmConsultationCall;                            
                            callDto.InvolvedExtensions = new List<ExtensionDto>();

                            ExtensionDto involvedExtension = new ExtensionDto();
                            involvedExtension.Id = callDto.Id;
                            callDto.InvolvedExtensions.Add(involvedExtension);
                            callDto.SecondaryCallReference = uxEvent;
                            callDto.ServerCallStatus = CallStatusEnum.AttendedTransfer;
                        }
                        else
                        {
                            // Outside a transfer only the primary reference is updated; the
                            // secondary reference and caller id stay as they were.
                            callDto.CurrentCallReference = uxEvent;
                        }
                        
                        // Status becomes Connected in both branches, and a change is published
                        // unless the call was on hold.
                        var previousStatus = callDto.Status;
                        callDto.Status = CallStatusEnum.Connected;
                        //TAB send ringing before timeout therefore timeout will not have any impact on end state,
                        //we need to send connected along with release due to limitation in client hence ignoring if it is unhold
                        if (previousStatus != CallStatusEnum.Hold)
                        {
                            PublishCallChange(callDto);
                        }
                        if (callDto.CurrentCallReference != null)
                            _logger.DebugFormat("ProcessCallEstablished: CurrentCallReference != null: {0}",callDto.Id);
                        if (callDto.SecondaryCallReference != null)
                            _logger.DebugFormat("ProcessCallEstablished: SecondaryCallReference != null: {0}",callDto.Id);
                    }
                }
            }

            _logger.Debug("[END]: Processing call transferred event");
        }

        /// <summary>
        /// Processing CallHangup event when caller is hangup the s conversation.Processing when conversation has ended.
        /// </summary>
        /// <param name="uxEvent">Tapi call object received from UxDialer special listener</param>
        internal void ProcessCallHangup(UxExtensionCallStatus uxEvent)
        {
            // Handles a Released status; what happens depends on how many calls the extension had
            // and on the cause, query and CLI of the event.
            _logger.Debug("[START]: Processing call hangup event");
            if (uxEvent != null)
            {
                uxEvent.User = uxEvent.User != null ? uxEvent.User.ToLowerInvariant() : null;
                _logger.DebugFormat("hanging to extension id:{0}", uxEvent.User);
                var extensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == uxEvent.User);
                if (extensionDto != null && !string.IsNullOrEmpty(extensionDto.Id))
                {
                    //when warm transfer is started TAB will send hangup for the primary call then TAB will send new call event ringing to the target number.                    
                    var callDto = FindCall(extensionDto.Id);
                    if (callDto != null)
                    {
                        // The secondary reference is captured before it is reset below, so the
                        // consultation-hangup test can still compare CTI call ids against it.
                        var secondaryCall = callDto.SecondaryCallReference as UxExtensionCallStatus;
                        // With two calls, one leg ended and the other survives; it becomes the
                        // primary reference and the consultation leg is cleared before the cause
                        // is examined.
                        if (uxEvent.NumberOfCalls == 2)
                        {   //Assigning current TAP information in primary call
                            callDto.CurrentCallReference = uxEvent;
                            //resetting secondary call to null
                            callDto.SecondaryCallReference = null;
                            //resetting query
                            if (callDto.Query == "TAKEBACK")
                            {
                                _logger.Debug("Don't send hangup to client as it was takeback");
                                // A TAKEBACK query restores the CallType saved in the transfer
                                // entry and clears the query without publishing; the indexer needs
                                // the entry to exist.
                                callDto.CallType = ExtensionTransfer[extensionDto.Id].CallType;
                                callDto.Query = "";
                            }
                            else if (uxEvent.Cause1 == EventCause.Transferred && uxEvent.Status1 == CallStatus.Released)
                            {
                                // A transferred-and-released primary ends the call: the transfer
                                // entry is dropped and PublishCallEnd sends end messages and
                                // removes the call from Calls.
                                _logger.DebugFormat("Processing call hangup for transferred call: {0}", callDto.Id);
                                ExtensionTransfer.Remove(extensionDto.Id);
                                PublishCallEnd(callDto);

                            }
                            else if (secondaryCall != null && string.IsNullOrEmpty(uxEvent.Cli1) && uxEvent.CTICallID1 == secondaryCall.CTICallID1)
                            {
                                // Matches when the released leg has no CLI and carries the
                                // consultation leg's CTI call id, so the party still connected is
                                // the second line.
                                _logger.DebugFormat("Citizen hangup during consulation call: {0}", callDto.Id);
                                //citizen has hungup and tap removed 2SRSP connection
                                //copying 3SRSP connection to 1SRSP as it is only active connection and we need to invoke events in client.
                                uxEvent.CTICallID1 = uxEvent.CTICallID2;
                                // uxEvent is now the primary reference, so the CTI id copied just
                                // above is stored in the call as well.
                                callDto.Status = CallStatusEnum.Hold;
                                callDto.ServerCallStatus = CallStatusEnum.Connected;
                                // The surviving party's number comes from the second line's CLI
                                // and becomes the caller to restore.
                                callDto.CallerId.OriginalCallerId = PhoneNumberParser.ParseNumber(uxEvent.Cli2);
                                // The Hold message goes out before the caller id is reassigned, so
                                // it still carries the previous caller details with the new
                                // OriginalCallerId.
                                PublishCallChange(callDto);
                                if (!string.IsNullOrEmpty(callDto.CallerId.OriginalCallerId))
                                {
                                    AssignOriginalCallerId(callDto);
                                }
                                //waiting half a second to make connection on HOLD and catch the consulation call event properly in client
                                Thread.Sleep(500);
                                // After the 500 ms pause a second message moves the client from
                                // Hold to Connected, now with the restored caller details.
                                callDto.Status = CallStatusEnum.Connected;
                                PublishCallChange(callDto);
                                // The transfer entry is removed directly, without
                                // RemoveExtensionTransfer, so no hold or unhold is sent to the
                                // dialer.
                                if (ExtensionTransfer.ContainsKey(extensionDto.Id))
                                {
                                    ExtensionTransfer.Remove(extensionDto.Id);
                                }
                            }
                            else
                            {
                                _logger.Debug("In secondary call device is hangup");
                                // Any other two-call release is treated as the consultation leg
                                // ending: the primary is reported as Hold while the server status
                                // stays Connected.
                                callDto.Status = CallStatusEnum.Hold;
                                callDto.ServerCallStatus = CallStatusEnum.Connected;
                                PublishCallChange(callDto);
                                if (!string.IsNullOrEmpty(callDto.CallerId.OriginalCallerId))
                                {
                                    AssignOriginalCallerId(callDto);
                                }
                                //resetting the primary call info if available during takeback/untransfer to extension
                                if (ExtensionTransfer.ContainsKey(extensionDto.Id) &&
                                    callDto.SecondaryCallReference == null)
                                {
                                    // The status is Hold at this point, so RemoveExtensionTransfer
                                    // can only unhold here, and only when the transfer recorded
                                    // that the line was not held before consultation.
                                    RemoveExtensionTransfer(extensionDto, callDto, ExtensionTransfer[extensionDto.Id].IsHoldStateBeforeConsultation);
                                }
                            }
                        }
                        else if (uxEvent.NumberOfCalls == 1 && uxEvent.Status1 == CallStatus.Released)
                        {
                            // A single released call ends the conversation; any other count or
                            // status combination changes nothing.
                            _logger.DebugFormat("Processing call hangup for primary call: {0}", callDto.Id);
                            PublishCallEnd(callDto);
                        }
                    }
                    else
                    {                        
                        _logger.DebugFormat("CallDto is not found with {0}", extensionDto.Id);
                    }
                }
                else
                {
                    _logger.DebugFormat("Extension dto is not found : {0}",uxEvent.User);
                }
            }

            _logger.DebugFormat("[END]: Processing call hangup event. Total active calls:{0}", _calls.Count);
        }

        /// <summary>
        /// Processing call held event 
        /// </summary>
        /// <param name="uxEvent"></param>
        internal void ProcessCallHeld(UxExtensionCallStatus uxEvent)
        {
            // Handles a Hold status by making this event the primary reference and marking the
            // call Hold; no message is published.
            _logger.Debug("[START]: Processing call held event");
            if (uxEvent != null)
            {
                uxEvent.User = uxEvent.User != null ? uxEvent.User.ToLowerInvariant() : null;                
                var extensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == uxEvent.User);
                if (extensionDto != null && !string.IsNullOrEmpty(extensionDto.Id))
                {
                    var callDto = FindCall(extensionDto.Id);
                    if (callDto != null)
                    {
                        _logger.DebugFormat("ProcessCallHeld: Current call status: {0} for {1} query {2}", callDto.Status,callDto.Id, callDto.Query);
                        //during a transfer the held event is ignored unless the consultation call was busy or failed
                        if ((callDto.Status == CallStatusEnum.AttendedTransfer || callDto.Status == CallStatusEnum.BlindTransfer)
                            && callDto.Query != EventCause.Busy.ToString() && callDto.Query != EventCause.Fail.ToString())
                        {
                            return;
                        }
                        _logger.DebugFormat("Processing call held for {0}",callDto.Id);
                        callDto.CurrentCallReference = uxEvent;
                        callDto.Status = CallStatusEnum.Hold;
                        // Holding drops any consultation leg reference.
                        callDto.SecondaryCallReference = null;
                    }
                }
            }

            _logger.Debug("[END]: Processing call Held event");
        }

        /// <summary>
        /// This call back actually happens when caller is not reachable, caller is on the phone, user didn't pick up upto max ring time set in tap server
        /// </summary>
        /// <param name="uxEvent">Tapi call object received from UxDialer special listener</param>
        internal void ProcessCallFailed(UxExtensionCallStatus uxEvent)
        {
            // Handles a Failed status: reports Busy, Failed or Timeout to the involved sessions,
            // then either drops the call or restores the primary leg's state.
            _logger.Debug("[START]: Processing call failed event");
            if (uxEvent != null)
            {
                uxEvent.User = uxEvent.User != null ? uxEvent.User.ToLowerInvariant() : null;
                var extensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == uxEvent.User);
                if (extensionDto != null && !string.IsNullOrEmpty(extensionDto.Id))
                {
                    var callDto = FindCall(extensionDto.Id);

                    if (callDto != null)
                    {
                        // Timeout is the default for any cause other than Busy or Fail.
                        var status = CallStatusEnum.Timeout;

                        // With more than one active call the second line's cause is used; example:
                        // CurrentActive 2 and Cause2 Busy gives Busy, while CurrentActive 1 and
                        // Cause1 Fail gives Failed.
                        var cause = uxEvent.CurrentActive > 1 ? uxEvent.Cause2 : uxEvent.Cause1;
                        if (cause == EventCause.Busy)
                            status = CallStatusEnum.Busy;
                        else if (cause == EventCause.Fail)
                            status = CallStatusEnum.Failed;
                        // The failure is published before the call's state changes, and the
                        // message carries only the failure status.
                        PublishCallFailed(callDto, status);

                        // A failed single call is removed without an end message; the failure
                        // message above is all the client receives.
                        if (uxEvent.NumberOfCalls == 1)
                        {
                            _logger.DebugFormat("Removing callDto because primary call is failed for: {0}",
                                extensionDto.Id);
                            _calls.Remove(callDto);
                        }
                        else
                        {
                            // With a consultation failing, the primary returns to Hold if the
                            // transfer recorded a held line, otherwise to Connected when a primary
                            // reference exists; with neither, the status is left as it was.
                            if (ExtensionTransfer.ContainsKey(extensionDto.Id) && ExtensionTransfer[extensionDto.Id].IsHoldStateBeforeConsultation)
                            {
                                _logger.Debug("previous state was hold so putting primary connection on hold");
                                callDto.Status = CallStatusEnum.Hold;
                            }
                            else if (callDto.CurrentCallReference != null)
                            {
                                callDto.Status = CallStatusEnum.Connected;                                
                            }
                            // Storing the cause lets ProcessCallHeld process a later held event
                            // during the transfer and lets the hangup handler see the query.
                            callDto.Query = cause.ToString();
                            if (ExtensionTransfer.Any())
                            {
                                // Dictionary.Remove on a missing key returns false without
                                // throwing, so this only clears this extension's entry if it
                                // exists.
                                ExtensionTransfer.Remove(extensionDto.Id);
                            }
                            _logger.DebugFormat("Assign query: {0}", callDto.Query);
                        }
                    }
                }
            }

            _logger.Debug("[END]: Processing call failed event");
        }

        private void PublishCallFailed(CallDto callDto, CallStatusEnum callStatus)
        {
            // Sends a status-only message to every session whose extension is involved in the
            // call; the call's own details are not sent.
            _logger.Debug(">>Start PublishCallFailed ");
            var tempCurrentCallReference = callDto.CurrentCallReference;
            var tempSecondaryCallReference = callDto.SecondaryCallReference;
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;
            foreach (ExtensionDto involvedExtension in callDto.InvolvedExtensions)
            {
                foreach (string key in MonitoredExtensions.Keys)
                {
                    if (
                        string.Compare(MonitoredExtensions[key].Id, involvedExtension.Id,
                            StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // A new CallDto holding just the status is sent, so clients get no call id
                        // or caller details with the failure.
                        CallStatusChangedEvent callEvent = new CallStatusChangedEvent
                        {
                            Handler = typeof(CallManager).Namespace,
                            CallDto = new CallDto() {Status = callStatus}
                        };
                        // Each send is waited on before the next, so the caller resumes only after
                        // all messages are handed to the bus.
                        AldevikBus.Send(Bus, MonitoredExtensions[key].ObjectSource, callEvent, GetHeaders(key)).Wait();
                        _logger.Debug("Callstatuschange message with failed call status sent to Client: " + key);
                    }
                }
            }
            // The call references are put back so the handlers that follow still see both legs.
            callDto.CurrentCallReference = tempCurrentCallReference;
            callDto.SecondaryCallReference = tempSecondaryCallReference;
        }

        private void PublishNewCall(CallDto callDto)
        {
            // Sends a new-call message to every session whose extension is involved, with the
            // call's references cleared while sending.
            _logger.DebugFormat("Publishing new call with status:{0} and calltype:{1}", callDto.Status, callDto.CallType);
            var tempCurrentCallReference = callDto.CurrentCallReference;
            var tempSecondaryCallReference = callDto.SecondaryCallReference;
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;
            // Example: involved ["101"] with sessions {s1: 101, s2: 102} sends one message to s1's
            // ObjectSource with s1 as correlation id; ids are compared ignoring case.
            foreach (ExtensionDto involvedExtension in callDto.InvolvedExtensions)
            {
                foreach (string key in MonitoredExtensions.Keys)
                {
                    if (
                        string.Compare(MonitoredExtensions[key].Id, involvedExtension.Id,
                            StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // The message holds the live CallDto, whose references are null at this
                        // point and restored after all sends.
                        var newCallEvent = new NewCallEvent
                        {
                            Handler = typeof(CallManager).Namespace,
                            CallDto = callDto
                        };
                        newCallEvent.CallDto.Status = callDto.Status;
                        AldevikBus.Send(Bus, MonitoredExtensions[key].ObjectSource, newCallEvent, GetHeaders(key)).Wait();
                        _logger.DebugFormat("New call status message sent to client: {0} for {1}", key, callDto.Id);
                    }
                }
            }
            callDto.CurrentCallReference = tempCurrentCallReference;
            callDto.SecondaryCallReference = tempSecondaryCallReference;
        }

        /// <summary>
        /// Sends a change event
        /// </summary>
        /// <param name="callDto"></param>
        private void PublishCallChange(CallDto callDto)
        {
            // Sends a status-change message to every session whose extension is involved, clearing
            // the call references during the sends and restoring them afterwards.
            _logger.DebugFormat("Publishing change call with status:{0} and calltype:{1}", callDto.Status, callDto.CallType);
            var tempCurrentCallReference = callDto.CurrentCallReference;
            var tempSecondaryCallReference = callDto.SecondaryCallReference;
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;
            foreach (ExtensionDto involvedExtension in callDto.InvolvedExtensions)
            {
                foreach (string key in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[key].Id, involvedExtension.Id,
                            StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        CallStatusChangedEvent callEvent = new CallStatusChangedEvent()
                        {
                            Handler = typeof(CallManager).Namespace,
                            CallDto = callDto
                        };
                        // HandlerId is written on the shared CallDto before each send, so each
                        // message is stamped with the logged-on user of its own session.
                        callEvent.CallDto.HandlerId = PhoneHelper.GetLogOnUserBySessionId(key).Id;
                        AldevikBus.Send(Bus, MonitoredExtensions[key].ObjectSource, callEvent, GetHeaders(key)).Wait();
                        _logger.DebugFormat("Change call status message sent to client: {0} for {1}", key, callDto.Id);
                    }
                }
            }

            // Restoring the references lets later events keep working with the primary and
            // consultation legs.
            callDto.CurrentCallReference = tempCurrentCallReference;
            callDto.SecondaryCallReference = tempSecondaryCallReference;
        }

        private void PublishCallEnd(CallDto callDto)
        {
            // Sends end messages to the involved sessions and then retires the call from Calls.
            _logger.DebugFormat("Publishing end call with status:{0} and calltype:{1}", callDto.Status, callDto.CallType);
            // The references are cleared and not restored, since the call is removed below.
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;
            foreach (ExtensionDto involvedExtension in callDto.InvolvedExtensions)
            {
                foreach (string key in MonitoredExtensions.Keys)
                {

                    if (
                        string.Compare(MonitoredExtensions[key].Id, involvedExtension.Id,
                            StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        var endCallEvent = new EndCallEvent() { Handler = typeof(CallManager).Namespace, CallDto = callDto };
                        AldevikBus.Send(Bus, MonitoredExtensions[key].ObjectSource, endCallEvent, GetHeaders(key)).Wait();
                        _logger.DebugFormat("End call status message sent to client: {0} for {1}", key, callDto.Id);
                    }
                }
            }

            // The end messages carry the status the call had before it is set to End here.
            callDto.Status = CallStatusEnum.End;
            _calls.Remove(callDto);
        }

        #endregion

        #region Internal Static methods

        /// <summary>
        /// Registers extension id under unexus dialer and starts monitiring a particular extension calls
        /// </summary>
        /// <param name="extension">ExtensionDto dto containing extension id to start monitoring</param>
        /// <param name="sessionId">Cleint session id which is requesting monitoring</param>
        /// <param name="userName">User name associated with extension needs to register</param>
        /// <returns>Returns true if registration was successful</returns>
        internal static bool Register(ExtensionDto extension, string sessionId, string userName)
        {
            // Returns false for a null or empty id, a failed dialer login, or any exception, which
            // is logged rather than thrown.
            bool isSuccessfullyRegistered = false;
            try
            {
                if (extension != null && !string.IsNullOrEmpty(extension.Id))
                {
                    // Lowercases the caller's object in place so ids match the lowercased event
                    // users in the Process methods.
                    extension.Id = extension.Id.ToLowerInvariant();
                    // Any session already holding this extension is dropped and logged off the
                    // dialer before the new login, so one extension is not monitored twice.
                    RemoveDuplicateExtension(extension.Id);

                    _logger.DebugFormat("Registering login id:{0} [username:{1} and client id:{2}]", extension.Id,
                        userName, sessionId);
                    // The session is recorded only after the dialer accepts the login.
                    isSuccessfullyRegistered = UxDialer.Login(extension);

                    if (isSuccessfullyRegistered)
                    {
                        // A session re-registering replaces its previous extension instead of
                        // adding a second entry.
                        if (MonitoredExtensions.Keys.Contains(sessionId))
                        {
                            MonitoredExtensions[sessionId] = extension;
                        }
                        else
                        {
                            MonitoredExtensions.Add(sessionId, extension);
                        }
                    }
                    LogRegisteredUserList();
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }

            return isSuccessfullyRegistered;
        }

        /// <summary>
        /// Unregisters extension id under unexus dialer and stop monitiring a particular extension calls
        /// </summary>
        /// <param name="extensionToUnregister">Unregisters extension id under unexus dialer and stop monitiring a particular extension calls</param>
        /// <param name="sessionId">>Session id to identify the monitoring device</param>
        /// <returns>Returns true if unregistration is successfull</returns>
        internal bool Unregister(BaseDto extensionToUnregister, string sessionId)
        {
            // Returns true whenever a non-empty id is supplied, whether or not the session or a
            // call was found.
            bool isSuccessfullyUnregistered = false;
            if (extensionToUnregister != null && !string.IsNullOrEmpty(extensionToUnregister.Id))
            {
                isSuccessfullyUnregistered = true;
                extensionToUnregister.Id = extensionToUnregister.Id.ToLowerInvariant();
                _logger.DebugFormat("Unregistering login id:{0} [session id:{1}]", extensionToUnregister.Id, sessionId);

                // The dialer is told to unregister only for a session it knows, and the map entry
                // is removed with it.
                if (MonitoredExtensions.Keys.Contains(sessionId))
                {
                    UxDialer.Unregister(sessionId);
                    MonitoredExtensions.Remove(sessionId);
                }

                // Any active call on this extension is dropped without an end message, even if the
                // session was not monitored.
                var callDto = FindCall(extensionToUnregister.Id);
                if (callDto != null)
                {
                    _calls.Remove(callDto);
                }

                LogRegisteredUserList();
            }
            else
            {
                _logger.ErrorFormat("Unregistering with empty extesion id");
            }

            return isSuccessfullyUnregistered;
        }

        private static void LogRegisteredUserList()
        {
            // Logs every session and extension pair, or an info line when none are registered;
            // errors only get logged.
            try
            {
                if (MonitoredExtensions.Any())
                {
                    foreach (var monitoredExtension in MonitoredExtensions)
                    {
                        _logger.DebugFormat("#Client id:{0} for login id:{1}", monitoredExtension.Key, monitoredExtension.Value.Id);
                    }
                }
                else
                {
                    _logger.Info("No login(s) registered.");
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
        }

        /// <summary>
        /// Removes every session whose extension id matches ignoring case, and logs each one off
        /// the dialer.
        /// </summary>
        internal static void RemoveDuplicateExtension(string extensionId)
        {
            // Keys are collected first because removing from a Dictionary while enumerating its
            // Keys throws InvalidOperationException.
            List<string> tobeDeleted = new List<string>();
            if (MonitoredExtensions != null && MonitoredExtensions.Count > 0)
            {
                foreach (var key in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[key].Id, extensionId,
                            StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        tobeDeleted.Add(key);
                    }
                }
                foreach (var key in tobeDeleted)
                {
                    if (MonitoredExtensions.Keys.Contains(key))
                    {
                        _logger.DebugFormat("Removing previous moniting device client id:{0}, login id:{1}", key, MonitoredExtensions[key].Id);
                        MonitoredExtensions.Remove(key);
                        UxDialer.Unregister(key);
                    }
                }
            }
        }

        internal static CallDto FindCall(string extensionId)
        {
            _logger.DebugFormat("Finding callDto using login id: {0}", extensionId);
            // Exact ordinal match on the call's extension id is tried first; on a miss the first
            // call whose Aliases contain the id is used, or null if there is none.
            CallDto callDto = _calls.Find(call => call.Id == extensionId);
            if (callDto != null)
            {
                _logger.DebugFormat("Found callDto using login id: {0}", extensionId);
            }
            else
            {
                _logger.DebugFormat("Failed to found callDto using login id: {0}", extensionId);
                callDto = _calls.Find(call => call.Aliases.Contains(extensionId));
            }

            return callDto;
        }

        /// <summary>
        /// Creates caller dto object
        /// </summary>
        /// <param name="extensionId">Lgin id under which calling is happenig</param>
        /// <param name="phoneId">Hadware devide under which extension id is registered usually Phone id</param>
        /// <param name="callerId">The calling number who is osgina a call</param>
        /// <param name="callStatus">Caller's call status</param>
        /// <returns>Returns caller dto object</returns>
        internal static CallDto CreateCallDto(string extensionId, string phoneId, string callerId, CallStatusEnum callStatus)
        {
            // Builds a call with a fresh GUID CallId, the given status, an empty alias list, the
            // local start time and the extension itself as the only involved extension.
            var callDto = new CallDto
            {
                Id = extensionId,
                CallId = Guid.NewGuid().ToString(),
                PhoneId = phoneId,
                CallerId = new CallerIdDto { Id = callerId, Resolved = false }
            };

            // RawCallerId starts as the parsed caller number and keeps it when later caller
            // changes occur.
            callDto.CallerId.RawCallerId = callDto.CallerId.Id;
            callDto.Aliases = new List<string>();
            callDto.StartDateTime = DateTime.Now;
            callDto.InvolvedExtensions = new List<ExtensionDto>();
            var extensionDto = new ExtensionDto
            {
                Id = callDto.Id,
                PhoneId = phoneId
            };
            // Including the owning extension here is what makes the publish methods reach the
            // registering session.
            callDto.InvolvedExtensions.Add(extensionDto);
            callDto.Status = callStatus;
            _logger.DebugFormat("Creating new callDto using extension id: {0}, callstatus: {1}", extensionId, callStatus);

            return callDto;
        }


        #endregion

        #region Private Methods

        private void ResolveCallerId(CallDto callDto)
        {
            // Anonymous is set true first, so a failed lookup or an exception leaves the caller
            // anonymous.
            callDto.CallerId.Anonymous = true;
            try
            {
                var callerId = GetCallerId(callDto.CallerId.Id);
                if (callerId != null)
                {
                    // A found record supplies one CallerInfoDto copied from its object id, type,
                    // source and phone number.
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
                // Exceptions are logged and swallowed so a database error does not stop the call
                // from being published.
                _logger.Error("Exception in ResolveCallerId: " + ex.Message + " & stacktrace: " + ex.StackTrace);
            }
        }

        private CallerId GetCallerId(string phoneNumber)
        {
            // Returns null for an empty number or when no record matches.
            CallerId callerId = null;

            if (!string.IsNullOrEmpty(phoneNumber))
            {
                // The number is parsed again here, so callers can pass either raw or already
                // parsed numbers.
                string parsedNumber = PhoneNumberParser.ParseNumber(phoneNumber);

                using (PersistenceManager persistenceManager = new PersistenceManager())
                using (IPersistenceManager db = persistenceManager.CdrPersistenceManager())
                {
                    // Both sides are uppercased, so the HQL match ignores case.
                    IQuery query =
                        db.Session.CreateQuery(
                            @"select cid from Dorneno.Kcs.Phone.Entities.CallerId cid where upper(cid.PhoneNumber)=:PhoneNumber");
                    query.SetTimeout(-1);
                    query.SetParameter("PhoneNumber", parsedNumber.ToUpperInvariant());
                    IList<CallerId> callerIds = query.List<CallerId>();
                    if (callerIds != null && callerIds.Count > 0)
                    {
                        // Only the first matching record is used, and its PhoneNumber is
                        // overwritten with the number passed in.
                        callerId = callerIds[0];
                        callerId.PhoneNumber = phoneNumber;
                    }
                }
            }

            return callerId;
        }

        /// <summary>
        /// Gives the key value pair using sessionid and used while sending the events to client.
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetHeaders(string sessionId)
        {
            // Puts the session id in the Rebus correlation-id header of each message sent to that
            // session.
            return new Dictionary<string, string>() { { "rbs2-corr-id", sessionId } };
        }

        /// <summary>
        /// Stops Unexus Dialer listner
        /// </summary>
        internal void Stop()
        {
            // Does nothing when Run never created the dialer.
            if (UxDialer != null)
            {
                UxDialer.StopService();
            }
        }

        #endregion

        #region Unexus Event Handler Methods

        /// <summary>
        ///  Event handler of Unexus Dialer listner
        /// </summary>
        /// <param name="eventObject">Unexus event object</param>
        private void UxDialer_OnEvent(UxExtensionCallStatus eventObject)
        {
            // Chooses the status to dispatch on: with one active call the first line's status is
            // used, otherwise the second line's unless the first line has no CLI.
            _logger.DebugFormat("Status1: {0} Status2: {1}", eventObject.Status1.ToString(), eventObject.Status2.ToString());
            var tempStatus = eventObject.Status1;
            // Example: CurrentActive 2 with a CLI on line one dispatches Status2; CurrentActive 2
            // with an empty Cli1 dispatches Status1; CurrentActive 1 dispatches Status1.
            if (eventObject.CurrentActive > 1)
            {
                tempStatus = eventObject.Status2;
                if (string.IsNullOrEmpty(eventObject.Cli1))
                {
                    tempStatus = eventObject.Status1;
                }
            }
            _logger.DebugFormat("Status: {0}", tempStatus.ToString());
            // Each handled status maps to one Process method, which runs synchronously on the
            // thread raising the dialer event.
            switch (tempStatus)
            {
                case CallStatus.Delivered:
                    ProcessNewCall(eventObject);
                    break;
                case CallStatus.Connected:
                    ProcessCallEstablished(eventObject);
                    break;
                case CallStatus.Hold:
                    ProcessCallHeld(eventObject);
                    break;
                case CallStatus.Released:
                    ProcessCallHangup(eventObject);
                    break;
                case CallStatus.Conferenced:
                    ProcessCallTransferred(eventObject);
                    break;
                // These statuses, and any status not listed, are ignored.
                case CallStatus.Originated:
                case CallStatus.Busy:
                case CallStatus.Queued:
                case CallStatus.Error:
                    break;
                case CallStatus.Failed:
                    ProcessCallFailed(eventObject);
                    break;
            }
        }


        #endregion
    }
}
