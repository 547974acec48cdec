/*
 * Wraps the JulMar ATAPI TapiManager to control the telephone lines of monitored extensions. It
 * dials, answers, holds, resumes, drops and transfers calls, and it reports agent status by
 * dialing configured numbers. Each operation takes a session id and resolves it through
 * CallManager.MonitoredExtensions to an ExtensionDto. From there it reaches either the CallDto
 * returned by CallManager.FindCall or the TapiLine whose name is the extension id. A CallDto holds
 * the main call in CurrentCallReference and the consultation leg of a warm transfer in
 * SecondaryCallReference. Init must run first, because every line lookup goes through the manager
 * it creates. InitializePhone opens a line and hooks its events, which are logged and forwarded
 * through LineEvent, and each internal operation catches and logs its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using JulMar.Atapi;

using Dorneno.Kcs.SupportClasses;

using log4net;
using System.Net.NetworkInformation;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Core.Interfaces;
using System.Runtime.CompilerServices;


using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.Tapi
{
    /// <summary>
    /// Payload that SetAgentState raises through LineEvent with TapiDialerEvent.StatusChanged. It
    /// pairs the requested status with the session it applies to.
    /// </summary>
    internal class StatusEventArgs: EventArgs
   {
        internal PhoneStatusEnum Status;
        /// <summary>
        /// Key into CallManager.MonitoredExtensions, so listeners can tell which extension changed
        /// state.
        /// </summary>
        internal string SessionId;
   }
   // https://support.microsoft.com/en-us/help/99699/how-to-monitor-phone-calls-with-tapi-version-2-0-in-visual-c
    internal class TapiDialer
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(TapiDialer));

        /// <summary>
        /// Created in Init and null until then. A line lookup that runs before Init throws, and the
        /// calling operation catches and logs the exception.
        /// </summary>
        TapiManager                 _tapiManager;
        /// <summary>
        /// Single outlet for line events and status changes. Subscribers receive the original event
        /// args together with a TapiDialerEvent value that names the kind of event.
        /// </summary>
        internal event TapiDialerEventHandler       LineEvent;

        #region Internal Methods
        /// <summary>
        /// Creates and initializes the TAPI session. On failure the error is only logged:
        /// _tapiManager stays null if the constructor threw, or stays set but uninitialized if
        /// Initialize threw.
        /// </summary>
        internal void Init(CallManager manager)
        {
            try
            {
                _logger.DebugFormat("Initializing TAPI service");

                // Always provide atapi with a name

                _tapiManager = new TapiManager("Phone.Tapi");
                _tapiManager.Initialize();

                _logger.DebugFormat("Initialized TAPI service sucessfully!");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        internal void Reconnect()
        {
            try
            {
                _logger.DebugFormat("Reconnect TAPI service");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Answers the current TAPI call of the session's CallDto. If the session is unknown, has
        /// no call, or holds a reference that is not a TapiCall, nothing is answered and no error
        /// is logged.
        /// </summary>
        internal void AnswerIncomingCall(string sessionId)
        {
			try
			{
                _logger.DebugFormat("Answering incoming call");

                CallDto callDto = GetCallDtoFromSession(sessionId);
                
                if (callDto != null && callDto.CurrentCallReference != null)
                {
                            // The `as` cast yields null for a reference of any other type, and the
                            // check that follows keeps Answer from being called on null.
                            TapiCall tapiCall = callDto.CurrentCallReference as TapiCall;
                            if(tapiCall != null)
                                tapiCall.Answer();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

		/// <summary>
		/// With a warm-transfer consultation leg present, only that leg is dropped and cleared, so
		/// the original call stays up and a second cancel hangs it up. Without that leg, the
		/// current call is dropped. The outer check requires a current call even when only the
		/// secondary is to be cancelled.
		/// </summary>
		internal void CancelCall(string sessionId)
		{
			try
			{
                _logger.DebugFormat("Cancelling call");

                CallDto callDto= GetCallDtoFromSession(sessionId);

                if(callDto != null && callDto.CurrentCallReference != null)
                {
                    if (callDto.SecondaryCallReference != null)
                    {
                        TapiCall tapiColdCall = callDto.SecondaryCallReference as TapiCall;
                        if (tapiColdCall != null)
                        {
                            _logger.DebugFormat("Clearing secondary call reference. Current state: {0}", tapiColdCall.CallState.ToString());
                            tapiColdCall.Drop();
                        }

                        // Cleared even when the reference was not a TapiCall. Example:
                        // WarmTransfer followed by CancelCall leaves only the current reference,
                        // so a later Transfer with a number takes the blind-transfer branch.
                        callDto.SecondaryCallReference = null;
                    }
                    else
                    {
                        TapiCall tapiCall = callDto.CurrentCallReference as TapiCall;
                        if (tapiCall != null)
                            tapiCall.Drop();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

		/// <summary>
		/// Chooses the kind of transfer from the CallDto's state. With both references set, the
		/// warm transfer started by WarmTransfer is completed and number is ignored. Otherwise the
		/// current call is blind-transferred to number. Both paths go through the
		/// CallManager.TapiDialer instance.
		/// </summary>
		internal void Transfer(string sessionId, string number)
		{
			try
			{
                _logger.DebugFormat("transferring call on number:{0}", number);

                CallDto callDto = GetCallDtoFromSession(sessionId);

                if (callDto != null)
                {
                    if (callDto.CurrentCallReference != null
                        && callDto.SecondaryCallReference != null)
                    {
                        CallManager.TapiDialer.WarmTransferEnd(callDto);
                    }
                    else
                    {
                        CallManager.TapiDialer.ColdTransfer(callDto, number);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Hands the current call to the TAPI BlindTransfer request, which redirects it to number
        /// without a consultation call. The caller supplies the CallDto; Transfer gets it from the
        /// session lookup.
        /// </summary>
        internal void ColdTransfer(CallDto callDto, string number)
        {
            try
            {
                _logger.DebugFormat("Cold transferring call on number:{0}", number);

                if (callDto != null && callDto.CurrentCallReference != null)
                {
                    TapiCall tapiCall = callDto.CurrentCallReference as TapiCall;
                   
                        tapiCall.BlindTransfer(number);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

		/// <summary>
		/// Starts a consultation transfer. SetupTransfer on the current call returns a new call,
		/// and number is dialed on it. Storing that call as SecondaryCallReference is what makes
		/// Transfer complete the transfer instead of blind-transferring, and it makes CancelCall
		/// and TerminateCall drop this leg before the original.
		/// </summary>
		internal void WarmTransfer(string sessionId, string number)
		{
			try
			{
                _logger.DebugFormat("Warm transferring call on number:{0}", number);

                CallDto callDto = GetCallDtoFromSession(sessionId);
               
                if (callDto != null
                    && callDto.CurrentCallReference != null)
                {
                    TapiCall tapiCall = callDto.CurrentCallReference as TapiCall;
                    if (tapiCall != null)
                    {
                        // Set before SetupTransfer, so these values stay changed even if
                        // SetupTransfer throws or returns null.
                        callDto.Status = CallStatusEnum.TransferGuarded;
                        callDto.CallType = CallType.Outbound;

                        TapiCall tapiTransferCall= tapiCall.SetupTransfer();
                        
                        if (tapiTransferCall != null)
                        {
                            // Stored before Dial, so if Dial throws, the consultation leg can
                            // still be reached and dropped by CancelCall or TerminateCall.
                            callDto.SecondaryCallReference = tapiTransferCall;
                            tapiTransferCall.Dial(number);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Joins the original call and the consultation call through CompleteTransfer. Both
        /// references must be TapiCalls; otherwise only the debug line is logged.
        /// </summary>
        internal void WarmTransferEnd(CallDto callDto)
        {
            try
            {
                _logger.DebugFormat("Ending warm transferring call");

                if (callDto!= null)
                {
                    TapiCall tapiCall = callDto.CurrentCallReference as TapiCall;
                    TapiCall tapiTransferCall = callDto.SecondaryCallReference as TapiCall;
                    if (tapiCall != null
                        && tapiTransferCall != null)
                    {
                        // Set before CompleteTransfer, so it keeps this value even if the
                        // completion throws.
                        callDto.Query = "Transferring";

                        tapiCall.CompleteTransfer(tapiTransferCall);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Places an outbound call from the extension's line under a new CallDto in Dialing state.
        /// The extension's existing call decides what happens first. If it has both current and
        /// secondary references, which means a warm transfer is in progress, the request is refused
        /// and logged. Any other existing call record is removed and replaced. isDuplicate stays
        /// true when no call exists, so a new record is created.
        /// </summary>
        internal void DialNumber(string sessionId, string number)
		{
			try
			{
                if (!string.IsNullOrEmpty(sessionId)
                    && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                {
                    _logger.DebugFormat("Dialing new call, Number: {0}", number);
                    ExtensionDto extensionDto = CallManager.MonitoredExtensions[sessionId];
                    if (extensionDto != null)
                    {
                        bool isDuplicate = true;
                        CallDto callDto = CallManager.FindCall(extensionDto.Id);
                        if (callDto != null)
                        {
                            if (callDto.CurrentCallReference != null
                                && callDto.SecondaryCallReference != null)
                            {
                                isDuplicate = false;
                                _logger.ErrorFormat("Ignored MakeCall request for number:{0} due to current/secondary calls are in process", number);
                            }
                            else
                            {
                                // Only the record leaves CallManager.Calls here. Its TAPI call, if
                                // it has one, is not dropped by this method.
                                CallManager.Calls.Remove(callDto);
                            }
                        }

                        if (isDuplicate)
                        {
                            callDto = CallManager.CreateCallDto(extensionDto.Id, extensionDto.PhoneId, number, CallStatusEnum.Dialing);
                            callDto.CallType = CallType.Outbound;

							// Added before the line lookup. If no line or address is found, the
							// record stays in Calls in Dialing state with a null
							// CurrentCallReference.
							CallManager.Calls.Add(callDto);

							TapiLine tapiLine = GetLineFromSession(sessionId);
                            if (tapiLine != null && tapiLine.Addresses !=null && tapiLine.Addresses.Count() > 0)
                            {
                                // Only the line's first address places the call. The call returned
                                // by MakeCall becomes the reference that HoldCall, ResumeCall,
                                // CancelCall and TerminateCall act on.
                                callDto.CurrentCallReference = tapiLine.Addresses[0].MakeCall(number);
                            }
                        }
                    }
                    else
                    {
                        _logger.DebugFormat("DialNumber: either SessionId is empty or not registered");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Puts the current call on hold and leaves any consultation leg untouched. ResumeCall
        /// undoes it.
        /// </summary>
        internal void HoldCall(string sessionId)
        {
			try
			{
                _logger.DebugFormat("Holding current call");

                CallDto callDto = GetCallDtoFromSession(sessionId);
                if (callDto != null)
                {
                    TapiCall tapiCall = callDto.CurrentCallReference as TapiCall;
                    if (tapiCall != null)
                        tapiCall.Hold();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Shared lookup used by the call operations: session id, then ExtensionDto in
        /// CallManager.MonitoredExtensions, then CallManager.FindCall by extension id. It returns
        /// null for a null or empty session, an unregistered session, or a null extension entry. It
        /// catches nothing and leaves exceptions to its callers.
        /// </summary>
        private CallDto GetCallDtoFromSession(string sessionId)
        {
            CallDto ret = null;
            if (!string.IsNullOrEmpty(sessionId)
                    && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                ExtensionDto extensionDto = CallManager.MonitoredExtensions[sessionId];
                if (extensionDto != null)
                {
                    ret = CallManager.FindCall(extensionDto.Id);
                }
            }
            return ret;
        }

        /// <summary>
        /// Resolves the session the same way, but returns the TAPI line named after the extension
        /// id. The line is looked up in the manager on each call and not cached. The result is null
        /// when the session or line is not found, and both outcomes are logged.
        /// </summary>
        private TapiLine GetLineFromSession(string sessionId)
        {
            _logger.DebugFormat("Getting line from session id");

            TapiLine tapiLine = null;

            if (!string.IsNullOrEmpty(sessionId)
                && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                ExtensionDto extensionDto = CallManager.MonitoredExtensions[sessionId];
                if (extensionDto != null)
                {
                    tapiLine = _tapiManager.GetLineByName(extensionDto.Id, true);
                    if (tapiLine == null)
                    {
                        _logger.DebugFormat("GetLineFromSession: Failed to find line by extension id: {0}", extensionDto.Id);
                    }
                    else
                    {
                        _logger.DebugFormat("GetLineFromSession: Found line by extension id: {0}", extensionDto.Id);
                    }
                }
            }
            return tapiLine;
        }

        /// <summary>
        /// Opens the extension's line for monitoring. A line that is already open is closed and
        /// reopened, so it always opens with every media mode its capabilities list, and its
        /// callbacks are registered again. If Open or callback setup throws, the line that was
        /// found is still returned. Null is returned when the line is not found or when the lookup
        /// itself throws, for example with a null extension.
        /// </summary>
        internal TapiLine InitializePhone(ExtensionDto extension)
        {
            TapiLine tapiLine = null;
            try
            {
                _logger.DebugFormat("Initializing line for extension id:{0}", extension.Id);

                tapiLine = _tapiManager.GetLineByName(extension.Id, true);
                if (tapiLine != null)
                {
                    if (tapiLine.IsOpen) tapiLine.Close();
                    tapiLine.Open(tapiLine.Capabilities.MediaModes);

                    InitializeCallbacks(tapiLine);
                }
                else
                {
                    _logger.ErrorFormat("Failed to initialize line for extension id:{0}", extension.Id);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return tapiLine;
        }

        /// <summary>
        /// The remove-then-add pairs keep a repeated call for the same line, such as
        /// InitializePhone run again, from attaching those handlers twice.
        /// </summary>
        private void InitializeCallbacks(TapiLine line)
        {
            try
            {
                _logger.DebugFormat("Initialing line event(s)");

                line.CallStateChanged -= Line_CallStateChanged;
                line.CallStateChanged += Line_CallStateChanged;
                line.AddressChanged -= Line_AddressChanged;
                line.AddressChanged += Line_AddressChanged;
                line.CallInfoChanged -= Line_CallInfoChanged;
                line.CallInfoChanged += Line_CallInfoChanged;
                line.Changed += Line_Changed;
                line.Changed -= Line_Changed;
                line.NewCall -= Line_NewCall;
                line.NewCall += Line_NewCall;

                line.Ringing -= Line_Ringing;
                line.Ringing += Line_Ringing;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Counterpart of HoldCall: takes the session's current call off hold.
        /// </summary>
        internal void ResumeCall(string sessionId)
        {
			try
			{
                _logger.DebugFormat("Resuming current call");
                CallDto callDto = GetCallDtoFromSession(sessionId);
                if (callDto != null)
                {
                    TapiCall tapiCall = callDto.CurrentCallReference as TapiCall;
                    if (tapiCall != null)
                        tapiCall.Unhold();
                }
            }
			catch (Exception ex)
			{
				_logger.Error(ex);
			}
		}

		/// <summary>
		/// Closes the line of the session's extension if it is open. It leaves MonitoredExtensions
		/// and the call records unchanged, so StopService can call it while enumerating that
		/// dictionary's keys.
		/// </summary>
		internal void StopMonitorOnDevice(string sessionId)
        {
            try
            {
                if (
                    !string.IsNullOrEmpty(sessionId)
                    && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                {
                    ExtensionDto extensionDto = CallManager.MonitoredExtensions[sessionId];
                    if (extensionDto != null)
                    {
                        _logger.DebugFormat("Stop monitioring on extension id:{0}", extensionDto.Id);
                        TapiLine tapiLine = _tapiManager.GetLineByName(extensionDto.Id, true);
                        if (tapiLine != null)
                        {
                            if (tapiLine.IsOpen)
                            {
                                _logger.DebugFormat("StopMonitorOnDevice: It was opened and now it is closing");

                                tapiLine.Close();
                            
                                _logger.DebugFormat("StopMonitorOnDevice: Line is closed sucessfully");
                            }
                            else
                            {
                                _logger.DebugFormat("StopMonitorOnDevice: It was already closed");
                            }
                        }
                        else
                        {
                            _logger.DebugFormat("StopMonitorOnDevice: Failed to find line by extesion id:{0}", extensionDto.Id);
                        }
                    }
                }
                else
                {
                    _logger.DebugFormat("StopMonitorOnDevice: Either SessionId is empty or not registered");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Closes each monitored line, then shuts down the TAPI session; the lines are closed first
        /// because they are reached through the manager. StopMonitorOnDevice catches its own
        /// exceptions, so one line that fails to close does not stop the rest of the loop.
        /// </summary>
        internal void StopService()
        {
            try
            {
                _logger.DebugFormat("Stopping TAPI service");
            
                if (CallManager.MonitoredExtensions.Any())
                {
                    foreach (string sessionId in CallManager.MonitoredExtensions.Keys)
                    {
                        StopMonitorOnDevice(sessionId);
                    }
                }
                
                _tapiManager.Shutdown();

                _logger.DebugFormat("Stopped TAPI service sucessfully!");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Like CancelCall, drops the consultation leg when one exists and otherwise the current
        /// call. Unlike CancelCall, it does not need a current call, and it leaves
        /// SecondaryCallReference set after dropping. A reference that is not a TapiCall is logged
        /// as an error instead of being dropped.
        /// </summary>
        internal void TerminateCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("Terminating current call");

                CallDto callDto = GetCallDtoFromSession(sessionId);

                if (callDto != null)
                {
                    if (callDto.SecondaryCallReference != null)
                    {
                        TapiCall tapiCall = callDto.SecondaryCallReference as TapiCall;
                        if (tapiCall != null)
                            tapiCall.Drop();
                        else
                        {
                            _logger.ErrorFormat("TerminateCall: Failed to convert secondary call reference");
                        }
                    }
                    else
                    {
                        TapiCall tapiCall = callDto.CurrentCallReference as TapiCall;
                        if (tapiCall != null)
                            tapiCall.Drop();
                        else
                        {
                            _logger.ErrorFormat("TerminateCall: Failed to convert current call reference");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // When dropping fails, the session's call record is removed from CallManager.Calls
                // anyway. This lookup and removal run outside any try block, so an exception here
                // reaches the caller.
                _logger.Error(ex);
                
                CallDto result = GetCallDtoFromSession(sessionId);
                if (result != null)
                {
                    CallManager.Calls.Remove(result);
                }
            }
        }

		/// <summary>
		/// Reports the agent's state by dialing a configured number on the line's first address:
		/// AgentBusyNumber for Busy and AgentAvailableNumber for any other status. Example: status
		/// Busy with both numbers set dials AgentBusyNumber, while Busy with only the busy number
		/// set dials nothing. The calls placed here are not stored in any CallDto.
		/// </summary>
		internal void SetAgentState(string sessionId, PhoneStatusEnum status)
		{
			try
			{
                if (!string.IsNullOrEmpty(sessionId)
                    && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                {
                    ExtensionDto extensionDto = CallManager.MonitoredExtensions[sessionId];
                    if (extensionDto != null)
                    {
                        TapiLine tapiLine = _tapiManager.GetLineByName(extensionDto.Id, true);
                        if (tapiLine != null && tapiLine.Addresses != null && tapiLine.Addresses.Count() > 0)
                        {
                            // Both numbers must be set before either one is dialed. If either is
                            // missing, the method only logs and raises the status event.
                            if(!string.IsNullOrEmpty(HandlerSettings.AgentBusyNumber) &&
                                !string.IsNullOrEmpty(HandlerSettings.AgentAvailableNumber))
                            {
                                if (status == PhoneStatusEnum.Busy)
                                {
                                    tapiLine.Addresses[0].MakeCall(HandlerSettings.AgentBusyNumber);
                                }
                                else
                                {
                                    tapiLine.Addresses[0].MakeCall(HandlerSettings.AgentAvailableNumber);
                                }
                            }

                            _logger.DebugFormat("SetAgentState: Current status: {0} for extension id: :{1}", tapiLine.Status.ToString(), extensionDto.Id);

                            // Raised whenever the line has at least one address, whether or not a
                            // number was dialed. It is not raised when the session, extension or
                            // line is missing.
                            LineEvent(new StatusEventArgs { Status = status, SessionId = sessionId }, TapiDialerEvent.StatusChanged);
                        }
                    }
                    else
                    {
                        _logger.Error("SetAgentState: ExtensionDto is empty");
                    }
                }
                else
                {
                    _logger.Error("SetAgentState: MontoringExtension/SesionId is empty or not existing in current MonitoringList");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Builds a multi-line dump of the call and its old and new state, logs it, and then
        /// forwards the unchanged args to LineEvent as CallStateChanged. The dump is built whether
        /// or not debug logging is enabled.
        /// </summary>
        void Line_CallStateChanged(object sender, CallStateEventArgs e)
        {
            string logInfo = string.Empty;
            if(e !=null)
            {
                logInfo = Environment.NewLine;
                logInfo += GetTapiCallEventLog(e.Call);
                logInfo += string.Format("#State:{0}", e.CallState.ToString()) + Environment.NewLine;
                logInfo += string.Format("#MediaModes:{0}", e.MediaModes.ToString()) + Environment.NewLine;
                logInfo += string.Format("#OldState:{0}", e.OldCallState.ToString()) + Environment.NewLine;
            }

            _logger.DebugFormat("Event-CallStateChanged:{0}", logInfo);
            LineEvent(e, TapiDialerEvent.CallStateChanged);
        }

        /// <summary>
        /// Logs the line's details with the ring count and ringer style, then forwards the args as
        /// Ringing.
        /// </summary>
        void Line_Ringing(object sender, RingEventArgs e)
        {
            string logInfo = string.Empty;
            if (e != null)
            {
                logInfo = Environment.NewLine;
                logInfo += GetTapiLineEventLog(e.Line);
                logInfo += string.Format("#RingCount:{0}", e.RingCount) + Environment.NewLine;
                logInfo += string.Format("#RingerStyle:{0}", e.RingerStyle) + Environment.NewLine;
            }

            _logger.DebugFormat("Event-Ringing:{0}", logInfo);
            LineEvent(e, TapiDialerEvent.Ringing);
        }

        /// <summary>
        /// Logs the new call's details and the privilege this application holds on it, then
        /// forwards the args as NewCall.
        /// </summary>
        void Line_NewCall(object sender, NewCallEventArgs e)
        {
            string logInfo = string.Empty;
            if (e != null)
            {
                logInfo = Environment.NewLine;
                logInfo += GetTapiCallEventLog(e.Call);
                logInfo += string.Format("#Privilege:{0}", e.Privilege.ToString()) + Environment.NewLine;
            }

            _logger.DebugFormat("Event-NewCall:{0}", logInfo);
            LineEvent(e, TapiDialerEvent.NewCall);
        }

        /// <summary>
        /// Logs line details and the change flags, then forwards the args as LineInfoChanged.
        /// </summary>
        void Line_Changed(object sender, LineInfoChangeEventArgs e)
        {
            string logInfo = string.Empty;
            if (e != null)
            {
                logInfo = Environment.NewLine;
                logInfo += GetTapiLineEventLog(e.Line);
                logInfo += string.Format("#Change:{0}", e.Change.ToString()) + Environment.NewLine;
            }

            _logger.DebugFormat("Event-Changed:{0}", logInfo);
            LineEvent(e, TapiDialerEvent.LineInfoChanged);
        }

        /// <summary>
        /// Logs the call's details and which call info changed, then forwards the args as
        /// CallInfoChanged.
        /// </summary>
        void Line_CallInfoChanged(object sender, CallInfoChangeEventArgs e)
        {
            string logInfo = string.Empty;
            if (e != null)
            {
                logInfo = Environment.NewLine;
                logInfo += GetTapiCallEventLog(e.Call);
                logInfo += string.Format("#Change:{0}", e.Change.ToString()) + Environment.NewLine;
            }

            _logger.DebugFormat("Event-CallInfoChanged:{0}", logInfo);
            LineEvent(e, TapiDialerEvent.CallInfoChanged);
        }

        /// <summary>
        /// Logs the address, its line, and the change flags, then forwards the args as
        /// AddressChanged.
        /// </summary>
        void Line_AddressChanged(object sender, AddressInfoChangeEventArgs e)
        {
            string logInfo = string.Empty;
            if (e != null)
            {
                logInfo = Environment.NewLine;
                logInfo += GetTapiAddressEventLog(e.Address);
                logInfo +=  string.Format("#Change:{0}", e.Change.ToString()) + Environment.NewLine;
            }

            _logger.DebugFormat("Event-AddressChanged:{0}", logInfo);
            LineEvent(e, TapiDialerEvent.AddressChanged);
        }

        #endregion

        #region Tapi Classes helper functions
        /// <summary>
        /// Writes one "#Call-..." line per property, each ending in Environment.NewLine, and then
        /// appends the call's address dump. Because that dump appends the address's line and the
        /// line's status, one call entry nests call, address, line and status. A null call yields
        /// an empty string.
        /// </summary>
        private string GetTapiCallEventLog(TapiCall call)
        {
            string ret = string.Empty;
            if (call != null)
            {
                ret += string.Format("#Call-Id:{0}", call.Id.ToString()) + Environment.NewLine;
                ret += string.Format("#Call-Reason:{0}", call.CallReason.ToString()) + Environment.NewLine;
                ret += string.Format("#Call-Origin:{0}", call.CallOrigin.ToString()) + Environment.NewLine;
                ret += string.Format("#Call-State:{0}", call.CallState.ToString()) + Environment.NewLine;
                ret += string.Format("#Call-MediaMode:{0}", call.MediaMode.ToString()) + Environment.NewLine;
                ret += string.Format("#Call-CalledId:{0}", call.CalledId) + Environment.NewLine;
                ret += string.Format("#Call-CalledName:{0}", call.CalledName) + Environment.NewLine;
                ret += string.Format("#Call-CallerId:{0}", call.CallerId) + Environment.NewLine;
                ret += string.Format("#Call-CallerName:{0}", call.CallerName) + Environment.NewLine;
                ret += string.Format("#Call-ConnectedId:{0}", call.ConnectedId) + Environment.NewLine;
                ret += string.Format("#Call-ConnectedName:{0}", call.ConnectedName) + Environment.NewLine;

                ret += GetTapiAddressEventLog(call.Address);
            }

            return ret;
        }

        /// <summary>
        /// Writes the line's identity fields, then the "--&gt;" status entries from
        /// GetTapiLineStatusLog. A null line yields an empty string.
        /// </summary>
        private string GetTapiLineEventLog(ITapiLine line)
        {
            string ret = string.Empty;
            if (line != null)
            {
                ret += string.Format("#Line-Id:{0}", line.Id) + Environment.NewLine;
                ret += string.Format("#Line-DeviceSpecificExtensionID:{0}", line.DeviceSpecificExtensionID) + Environment.NewLine;
                ret += string.Format("#Line-PermanentId:{0}", line.PermanentId) + Environment.NewLine;
                ret += string.Format("#Line-Name:{0}", line.Name) + Environment.NewLine;
                ret += string.Format("#Line-Status:{0}", "") + Environment.NewLine;
                ret += GetTapiLineStatusLog(line.Status);
            }

            return ret;
        }

        /// <summary>
        /// Writes the address fields and its call count, which is 0 when Calls is null. It then
        /// appends the dump of the line that owns the address.
        /// </summary>
        private string GetTapiAddressEventLog(ITapiAddress address)
        {
            string ret = string.Empty;
            if (address != null)
            {
                ret += string.Format("#Address-Id:{0}", address.Id) + Environment.NewLine;
                ret += string.Format("#Address-Name:{0}", address.Address) + Environment.NewLine;
                ret += string.Format("#Address-AnswerRingCount:{0}", address.AnswerRingCount) + Environment.NewLine;
                ret += string.Format("#Address-Calls:{0}", address.Calls != null ? address.Calls.Count() : 0) + Environment.NewLine;

                ret += GetTapiLineEventLog(address.Line);
            }

            return ret;
        }
        /// <summary>
        /// Writes one "--&gt;" entry per LineStatus property, so these entries read as nested under
        /// the line entries above them. A null status yields an empty string.
        /// </summary>
        private string GetTapiLineStatusLog(LineStatus status)
        {
            string ret = string.Empty;
            if (status != null)
            {
                ret += string.Format("-->Connected:{0}", status.Connected) + Environment.NewLine;
                ret += string.Format("-->Locked:{0}", status.Locked) + Environment.NewLine;
                ret += string.Format("-->InService:{0}", status.InService) + Environment.NewLine;
                ret += string.Format("-->CanSetDeviceStatus:{0}", status.CanSetDeviceStatus) + Environment.NewLine;
                ret += string.Format("-->CanSetTerminal:{0}", status.CanSetTerminal) + Environment.NewLine;
                ret += string.Format("-->CanSetMediaControl:{0}", status.CanSetMediaControl) + Environment.NewLine;
                ret += string.Format("-->CanMakeCall:{0}", status.CanMakeCall) + Environment.NewLine;
                ret += string.Format("-->CanForward:{0}", status.CanForward) + Environment.NewLine;
                ret += string.Format("-->RoamMode:{0}", status.RoamMode) + Environment.NewLine;
                ret += string.Format("-->AvailableMediaModes:{0}", status.AvailableMediaModes) + Environment.NewLine;
                ret += string.Format("-->SignalLevel:{0}", status.SignalLevel) + Environment.NewLine;
                ret += string.Format("-->CurrentRingMode:{0}", status.CurrentRingMode) + Environment.NewLine;
                ret += string.Format("-->OnHoldCount:{0}", status.OnHoldCount) + Environment.NewLine;
                ret += string.Format("-->ActiveCallCount:{0}", status.ActiveCallCount) + Environment.NewLine;
                ret += string.Format("-->OpenMediaModes:{0}", status.OpenMediaModes) + Environment.NewLine;
            }

            return ret;
        }
        #endregion
    }
}
