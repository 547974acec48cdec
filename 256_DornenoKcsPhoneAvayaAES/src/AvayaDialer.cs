/*
 * Connects a DMCC third-party call control session to CallManager. Init creates the
 * ServiceProvider, attaches the response and event handlers, starts the application session
 * asynchronously, stops monitors left over from a previous run, and starts a 60-second reconnect
 * timer. The public call-control methods (dial, answer, hold, transfer, clear) resolve a session
 * id to its extension and CallDto through CallManager.MonitoredExtensions. They then send
 * asynchronous requests and pass that session id as user state, so each response handler can find
 * the same CallDto again and store connection ids on it. Unsolicited call events go to CallManager
 * methods keyed by monitor id. ConnectionState controls reconnects, and a static dictionary
 * suppresses cleared events that belong to silent-participation established events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Phone.Dtos;
using log4net;
using NHibernate.Linq;

namespace Dorneno.Kcs.Phone.AvayaAES
{
    /// <summary>
    /// Init must run before the other members are used, because nearly all of them dereference
    /// _serviceProvider or _manager. In most methods the resulting exception is caught by the
    /// method's own try and only logged.
    /// </summary>
    public class AvayaDialer
    {
        static readonly ILog _logger = LogManager.GetLogger(typeof(AvayaDialer));

        /// <summary>
        /// The single provider, created in Init. Reconnect reuses this object, so the handlers
        /// attached once in InitializeCallbacks stay attached across reconnects.
        /// </summary>
        Avaya.ApplicationEnablement.DMCC.ServiceProvider _serviceProvider;
        /// <summary>
        /// Receives every translated call event and status change. It is assigned in Init before
        /// any callback is attached, so handlers can rely on it being set.
        /// </summary>
        CallManager _manager;
        /// <summary>
        /// One filter instance is shared by every StartMonitor call in InitializePhone, so every
        /// monitored device subscribes with the same event settings.
        /// </summary>
        private Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.ThirdPartyCallControlEvents _callControlEvents =
            new Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.ThirdPartyCallControlEvents(true);

        /// <summary>
        /// Starts false. It becomes true only through a successful start-session response and goes
        /// back to false on a server-connection-down event. The reconnect timer reads it once a
        /// minute.
        /// </summary>
        private bool ConnectionState;
        /// <summary>
        /// Maps an answering device id to the call id of a silentParticipation established event.
        /// Only the key is consulted: while a device is present, its ConnectionCleared events are
        /// not reported as hangups. The field is static, so the entries are shared by every
        /// AvayaDialer instance.
        /// </summary>
        private static IDictionary<string, string> _ignoreEvents = new Dictionary<string, string>();

        /// <summary>
        /// Order matters here: handlers are attached before the session request so the asynchronous
        /// response cannot be missed, and the timer starts last. Any exception is logged and
        /// swallowed, so a failure part way through leaves later steps undone, for example with no
        /// reconnect timer running, and the caller is not told.
        /// </summary>
        public void Init(CallManager manager)
        {
            try
            {
                _logger.DebugFormat("Init >>");

                _manager = manager;

                // create instance of service provider         
                _serviceProvider = new Avaya.ApplicationEnablement.DMCC.ServiceProvider();

                // Must run exactly once per provider. Each += adds another delegate, so calling it
                // again would make every handler run twice per event.
                InitializeCallbacks();

                // The asynchronous flag means the outcome arrives later in
                // _serviceProvider_OnStartApplicationSessionResponse, which sets ConnectionState.
                // Nothing is inspected here.
                _serviceProvider.StartApplicationSession(HandlerSettings.ServerIP, HandlerSettings.ServerPort,
                    HandlerSettings.ApplicationName, HandlerSettings.UserName, HandlerSettings.UserPassword,
                    HandlerSettings.SessionCleanupDelay, HandlerSettings.SessionDuration, HandlerSettings.ProtocolVersion,
                    HandlerSettings.UseSsl, null/* pointer*/, true/*asynchronous*/, true/*register THIS thread*/);

                // Monitors recorded in a file by an earlier run are stopped and their devices
                // unregistered, so old monitors do not keep delivering events into the new
                // session.
                StopMonitorOnDeviceFromFile();

                // A failed first start needs no special handling here: ConnectionState stays
                // false, so the first timer tick retries.
                StartMonitoringConnectionState();

                _logger.DebugFormat("<< Init");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Each file entry is read as monitor id (key) and session id (value), and the pair is
        /// passed as StopMonitorOnDevice(ownMonitorId, sessionId). A null or empty dictionary does
        /// nothing and leaves the file as it is.
        /// </summary>
        private void StopMonitorOnDeviceFromFile()
        {
            Dictionary<string, string> dic = CallManager.GetRegisteredExtensionListFromFile();

            if(dic != null && dic.Count > 0)
            {
                foreach (KeyValuePair<string, string> kvp in dic)
                {
                    _logger.DebugFormat("StopMonitorOnDeviceFromFile: {0}, {1}", kvp.Key, kvp.Value);

                    // StopMonitorOnDevice catches its own exceptions, so one failing entry does
                    // not stop the loop from handling the remaining entries.
                    StopMonitorOnDevice(kvp.Key, kvp.Value);

                    // CallManager receives the session id (the value), not the monitor id.
                    CallManager.UnregisterDeviceDueToRestart(kvp.Value);
                }
                
                // The file is cleared once, after all entries are handled, so the same stale
                // monitors are not stopped again on the next start.
                Global.PhoneHelper.WriteMonitorExtension("");
            }

        }

        private void StartMonitoringConnectionState()
        {
            try
            {

                // The interval is 60000 ms. System.Timers.Timer repeats by default (AutoReset is
                // true) and raises Elapsed on a thread-pool thread, so the check runs every minute
                // for the life of the process.
                System.Timers.Timer _timer = new System.Timers.Timer(60000);//60 seconds
                _timer.Elapsed += Timer_Elapsed;
                _timer.Start();
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// The flag turns true only when a start response succeeds. A session start that has not
        /// answered within one tick is therefore followed by another StartApplicationSession call.
        /// </summary>
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!ConnectionState)
            {
                Reconnect();
            }
        }

        /// <summary>
        /// Sends the same session parameters as Init on the existing provider. It only restarts the
        /// application session; it does not re-issue StartMonitor for any extension. The result
        /// again arrives in the start-session response handler.
        /// </summary>
        public void Reconnect()
        {
            try
            {
                _logger.DebugFormat("Reconnect >>");

                // start an application session.
                _serviceProvider.StartApplicationSession(HandlerSettings.ServerIP, HandlerSettings.ServerPort,
                    HandlerSettings.ApplicationName, HandlerSettings.UserName, HandlerSettings.UserPassword,
                    HandlerSettings.SessionCleanupDelay, HandlerSettings.SessionDuration,
                    HandlerSettings.ProtocolVersion, HandlerSettings.UseSsl, null/* pointer*/, true/*asynchronous*/, true);

                _logger.DebugFormat("<< Reconnect");
            }
            catch(Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        private void InitializeCallbacks()
        {
            try
            {
                _logger.DebugFormat("InitializeCallbacks >>");

                // The five provider-level subscriptions cover the session lifecycle and connection
                // loss. The remaining subscriptions are on the third-party call controller.
                _serviceProvider.OnServerConnectionDownEvent +=
                    new Avaya.ApplicationEnablement.DMCC.ServerConnectionDownEventHandler(_serviceProvider_OnServerConnectionDownEvent);
                _serviceProvider.OnSessionManagementStartMonitorResponse +=
                    new Avaya.ApplicationEnablement.DMCC.SessionManagementStartMonitorResponseHandler(_serviceProvider_OnSessionManagementStartMonitorResponse);
                _serviceProvider.OnSessionManagementStopMonitorResponse +=
                    new Avaya.ApplicationEnablement.DMCC.SessionManagementStopMonitorResponseHandler(_serviceProvider_OnSessionManagementStopMonitorResponse);
                _serviceProvider.OnStartApplicationSessionResponse +=
                    new Avaya.ApplicationEnablement.DMCC.StartApplicationSessionResponseHandler(_serviceProvider_OnStartApplicationSessionResponse);
                _serviceProvider.OnStopApplicationSessionResponse +=
                    new Avaya.ApplicationEnablement.DMCC.StopApplicationSessionResponseHandler(_serviceProvider_OnStopApplicationSessionResponse);

                // node start monitor response events 
                _serviceProvider.getThirdPartyCallController.OnFailedEvent +=
                    new Avaya.ApplicationEnablement.DMCC.FailedEventHandler(GetThirdPartyCallController_OnFailedEvent);
                _serviceProvider.getThirdPartyCallController.OnStartMonitorResponse +=
                    new Avaya.ApplicationEnablement.DMCC.ThirdPartyCallControlStartMonitorResponseHandler(GetThirdPartyCallController_OnStartMonitorResponse);
                _serviceProvider.getThirdPartyCallController.OnStopMonitorResponse +=
                    new Avaya.ApplicationEnablement.DMCC.ThirdPartyCallControlStopMonitorResponseHandler(GetThirdPartyCallController_OnStopMonitorResponse);

                // set incoming events callback handlers
                _serviceProvider.getThirdPartyCallController.OnEstablishedEvent +=
                    new Avaya.ApplicationEnablement.DMCC.EstablishedEventHandler(GetThirdPartyCallController_OnEstablishedEvent);
                _serviceProvider.getThirdPartyCallController.OnConnectionClearedEvent +=
                    new Avaya.ApplicationEnablement.DMCC.ConnectionClearedEventHandler(GetThirdPartyCallController_OnConnectionClearedEvent);
                _serviceProvider.getThirdPartyCallController.OnHeldEvent +=
                    new Avaya.ApplicationEnablement.DMCC.HeldEventHandler(GetThirdPartyCallController_OnHeldEvent);
                _serviceProvider.getThirdPartyCallController.OnRetrievedEvent +=
                    new Avaya.ApplicationEnablement.DMCC.RetrievedEventHandler(GetThirdPartyCallController_OnRetrievedEvent);
                _serviceProvider.getThirdPartyCallController.OnDeliveredEvent +=
                    new Avaya.ApplicationEnablement.DMCC.DeliveredEventHandler(GetThirdPartyCallController_OnDeliveredEvent);
                _serviceProvider.getThirdPartyCallController.OnTransferredEvent +=
                    new Avaya.ApplicationEnablement.DMCC.TransferredEventHandler(GetThirdPartyCallController_OnTransferredEvent);
                    
                // set internal events call-back handlers
                _serviceProvider.getThirdPartyCallController.OnMakeCallResponse +=
                    new Avaya.ApplicationEnablement.DMCC.MakeCallResponseHandler(GetThirdPartyCallController_OnMakeCallResponse);
                _serviceProvider.getThirdPartyCallController.OnAnswerCallResponse +=
                    new Avaya.ApplicationEnablement.DMCC.AnswerCallResponseHandler(GetThirdPartyCallController_OnAnswerCallResponse);
                _serviceProvider.getThirdPartyCallController.OnHoldCallResponse +=
                    new Avaya.ApplicationEnablement.DMCC.HoldCallResponseHandler(GetThirdPartyCallController_OnHoldCallResponse);
                _serviceProvider.getThirdPartyCallController.OnSingleStepTransferCallResponse +=
                    new Avaya.ApplicationEnablement.DMCC.SingleStepTransferCallResponseHandler(GetThirdPartyCallController_OnSingleStepTransferCallResponse);
                _serviceProvider.getThirdPartyCallController.OnConsultationCallResponse +=
                    new Avaya.ApplicationEnablement.DMCC.ConsultationCallResponseHandler(GetThirdPartyCallController_OnConsultationCallResponse);
                _serviceProvider.getThirdPartyCallController.OnRetrieveCallResponse +=
                    new Avaya.ApplicationEnablement.DMCC.RetrieveCallResponseHandler(GetThirdPartyCallController_OnRetrieveCallResponse);
                _serviceProvider.getThirdPartyCallController.OnTransferCallResponse +=
                    new Avaya.ApplicationEnablement.DMCC.TransferCallResponseHandler(GetThirdPartyCallController_OnTransferCallResponse);
                _serviceProvider.getThirdPartyCallController.OnClearCallResponse +=
                    new Avaya.ApplicationEnablement.DMCC.ClearCallResponseHandler(GetThirdPartyCallController_OnClearCallResponse);
                _serviceProvider.getThirdPartyCallController.OnClearConnectionResponse +=
                    new Avaya.ApplicationEnablement.DMCC.ClearConnectionResponseHandler(GetThirdPartyCallController_OnClearConnectionResponse);
                _serviceProvider.getThirdPartyCallController.OnSetAgentStateResponse +=
                    new Avaya.ApplicationEnablement.DMCC.SetAgentStateResponseHandler(GetThirdPartyCallController_OnSetAgentStateResponse);
                _serviceProvider.getThirdPartyCallController.OnGetAgentStateResponse +=
                    new Avaya.ApplicationEnablement.DMCC.GetAgentStateResponseHandler(GetThirdPartyCallController_OnGetAgentStateResponse);

                //Diverted
                _serviceProvider.getThirdPartyCallController.OnDivertedEvent +=
                    new Avaya.ApplicationEnablement.DMCC.DivertedEventHandler(GetThirdPartyCallController_OnDivertedEvent);

                _logger.DebugFormat("<< InitializeCallbacks");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Reached after GetAgentState, either from the public method or from the SetAgentState
        /// response. The user state must be a session id present in MonitoredExtensions; otherwise
        /// nothing is published. A response with an error is only logged.
        /// </summary>
        private void GetThirdPartyCallController_OnGetAgentStateResponse(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.GetAgentStateResponseArgs e)
        {
            try
            {
                _logger.DebugFormat("GetThirdPartyCallController_OnGetAgentStateResponse-> Agent state: {0}", e.getAgentInfo.getAgentState);

                if (string.IsNullOrEmpty(e.getError))
                {
                    string sessionId = e.getUserState as string;
                    if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                    {
                        var value = CallManager.MonitoredExtensions[sessionId];

                        if (value != null)
                        {
                            // The reason code is kept only for NOT_READY. For example, NOT_READY
                            // with reason "5" publishes Away with "5", READY publishes Available
                            // with an empty code, and any other state publishes Away with an empty
                            // code.
                            string repCode = e.getAgentInfo.getAgentState == Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.AgentState.NOT_READY ? e.getAgentInfo.getReasonCode : "";
                            PhoneStatusEnum status = e.getAgentInfo.getAgentState == Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.AgentState.READY ? PhoneStatusEnum.Available : PhoneStatusEnum.Away;

                            _manager.PublishPhoneStatus(sessionId, status, repCode);
                        }
                        else
                        {
                            _logger.Error("OnGetAgentStateResponse: ExtensionDto is empty");
                        }
                    }
                    else
                    {
                        _logger.Error("OnGetAgentStateResponse: MontoringExtension/SesionId is empty or not existing in current MonitoringList");
                    }
                }
                else
                {
                    _logger.ErrorFormat("OnGetAgentStateResponse: {0}", e.getError);
                }

            }
            catch(Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// A successful set does not publish a status directly. It queries the agent state, so the
        /// published status comes from what the switch reports. The chain is SetAgentState, then
        /// this response, then GetAgentState, then OnGetAgentStateResponse, then
        /// PublishPhoneStatus.
        /// </summary>
        private void GetThirdPartyCallController_OnSetAgentStateResponse(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.SetAgentStateResponseArgs e)
        {
            _logger.DebugFormat("GetThirdPartyCallController_OnSetAgentStateResponse - SessionId {0}", e.getUserState);

            if (string.IsNullOrEmpty(e.getError))
            {
                string sessionId = e.getUserState as string;
                if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null &&  CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                {
                    var value = CallManager.MonitoredExtensions[sessionId];

                    if(value != null)
                    {
                        string deviceId = value.PhoneId;

                        _logger.DebugFormat("OnSetAgentStateResponse -> DeviceId: {0}, SessionId:{1}", deviceId, sessionId);

                        // The session id is passed on again as user state, so
                        // OnGetAgentStateResponse can find the same extension.
                        _serviceProvider.getThirdPartyCallController.GetAgentState(deviceId, sessionId);
                    }
                    else
                    {
                        _logger.Error("OnSetAgentStateResponse: ExtensionDto is empty");
                    }
                }
                else
                {
                    _logger.Error("OnSetAgentStateResponse: MontoringExtension/SessionId is empty or not existing in current MonitoringList");
                }
            }
            else
            {
                _logger.ErrorFormat("OnSetAgentStateResponse: {0}", e.getError);
            }
        }

        /// <summary>
        /// Stopping a monitor needs no follow-up. Only a non-empty error is logged.
        /// </summary>
        private void GetThirdPartyCallController_OnStopMonitorResponse(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.ThirdPartyCallControlStopMonitorResponseArgs e)
        {
            _logger.Debug("GetThirdPartyCallController_OnStopMonitorResponse");

            if (!string.IsNullOrEmpty(e.getError))
            {
                _logger.ErrorFormat("Stop monitor response: {0}", e.getError);
            }
        }

        /// <summary>
        /// Handled only for events that carry a monitor id. CallManager processes the transfer
        /// first, while the transferring extension's CallDto is still in CallManager.Calls; that
        /// CallDto is removed afterwards.
        /// </summary>
        private void GetThirdPartyCallController_OnTransferredEvent(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.TransferredEventArgs e)
        {
            _logger.DebugFormat("> GetThirdPartyCallController_OnTransferredEvent Cause: {0}; TransferredDevice: {1}; Transferring Device: {2}",
                e.getEventCause, e.getTransferredDeviceId, e.getTransferringDeviceId);

            if (!string.IsNullOrEmpty(e.getMonitorId))
            {
                _manager.ProcessCallTransferred(e);

                // The device id comparison uses ==, so it is case-sensitive. If several extensions
                // share a PhoneId, only the first is used.
                var extension = CallManager.MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == e.getTransferringDeviceId);

                if(extension != null) //Destroy calldto
                {
                    // FindCall is keyed by extension Id, which throughout this class means one
                    // current CallDto per extension.
                    var callDto = CallManager.FindCall(extension.Id);

                    if(callDto != null)
                    {
                        CallManager.Calls.Remove(callDto);

                        _logger.Debug("GetThirdPartyCallController_OnTransferredEvent: calldto removed");
                    }
                    else
                    {
                        _logger.Debug("GetThirdPartyCallController_OnTransferredEvent: calldto not found");
                    }
                }
                else
                {
                    _logger.Debug("GetThirdPartyCallController_OnTransferredEvent: extension not found");
                }
            }
        }

        /// <summary>
        /// The event is classified by comparing the monitored extension's PhoneId, ignoring case.
        /// If the extension is the alerting device, it is an incoming call. If it is the calling
        /// device, it is an outgoing call that is now ringing at the far end. If neither matches,
        /// or no extension owns the monitor id, nothing is forwarded.
        /// </summary>
        private void GetThirdPartyCallController_OnDeliveredEvent(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.DeliveredEventEventArgs e)
        {
            try
            {
                _logger.DebugFormat("> GetThirdPartyCallController_OnDeliveredEvent Cause: {0}; Alerting Device: {1}; Called Device: {2}, Calling Device: {3}",
                     e.getEventCause, e.getAlertingDeviceId, e.getCalledDeviceId, e.getCallingDeviceId);

                CallManager.AvayaExtensionDto extension = CallManager.FindExtensionByMonitorId(e.getMonitorId);
                if (extension != null && string.Compare(extension.PhoneId, e.getAlertingDeviceId, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The caller's device id is reduced to its number first. For example,
                    // "5551234:SW1::0" becomes "5551234"; the called device id is passed
                    // unchanged.
                    _manager.ProcessNewCall(e.getConnectionId, e.getAlertingDeviceId, GetNumberFromDeviceId(e.getCallingDeviceId), e.getCalledDeviceId);
                } //self dialing
                else if (extension != null && string.Compare(extension.PhoneId, e.getCallingDeviceId, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    _manager.ProcessCallDialing(e.getMonitorId, e.getConnectionId);
                }

                _logger.DebugFormat("< GetThirdPartyCallController_OnDeliveredEvent");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Forwards the monitor id and the retrieved connection to CallManager, which owns the call
        /// state.
        /// </summary>
        private void GetThirdPartyCallController_OnRetrievedEvent(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.RetrievedEventArgs e)
        {
            try
            {
                _logger.DebugFormat("> GetThirdPartyCallController_OnRetrievedEvent Cause: {0}; Retrieving Device: {1}",
                     e.getEventCause, e.getRetrievingDeviceId);

                _manager.ProcessCallRetrieved(e.getMonitorId, e.getRetrievedConnectionId);

                _logger.DebugFormat("< GetThirdPartyCallController_OnRetrievedEvent");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// A cleared event from a device recorded by a silentParticipation established event is
        /// swallowed instead of being reported as a hangup. A null releasing device id makes
        /// ContainsKey throw; the catch logs it and no hangup is processed.
        /// </summary>
        private void GetThirdPartyCallController_OnConnectionClearedEvent(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.ConnectionClearedEventArgs e)
        {
            try
            {
                _logger.DebugFormat("> GetThirdPartyCallController_OnConnectionClearedEvent Cause:{0}; Releasing Device: {1}",
                     e.getEventCause, e.getReleasingDeviceId);

                if(_ignoreEvents.ContainsKey(e.getReleasingDeviceId))
                {

                    _logger.DebugFormat("START: Ignoring OnConnectionClearedEvent");

                    var droppedConnection = e.getDroppedConnectionId;
                    // The entry is removed only when the dropped connection carries a call id.
                    // Otherwise it stays and keeps suppressing later cleared events from that
                    // device.
                    if(droppedConnection != null && !string.IsNullOrEmpty(droppedConnection.getCallId) && !string.IsNullOrEmpty(e.getReleasingDeviceId))
                    {
                        _logger.DebugFormat("Removing ReleasingDeviceId:{0}, CallId:{1}", e.getReleasingDeviceId, droppedConnection.getCallId);

                        _ignoreEvents.Remove(e.getReleasingDeviceId);
                    }
                    _logger.DebugFormat("END: Ignoring OnEstablishedEvent");
                    
                }
                else
                {
                    // Every other cleared event is a normal hangup and goes to CallManager with
                    // the monitor id and dropped connection.
                    _manager.ProcessCallHangup(e.getMonitorId, e.getDroppedConnectionId);
                }

                _logger.DebugFormat("< GetThirdPartyCallController_OnConnectionClearedEvent");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Forwards the monitor id and the held connection to CallManager, which owns the call
        /// state.
        /// </summary>
        private void GetThirdPartyCallController_OnHeldEvent(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.HeldEventArgs e)
        {
            try
            {
                _logger.DebugFormat("> GetThirdPartyCallController_OnHeldEvent Cause: {0}, Holding Device: {1}",
                    e.getEventCause, e.getHoldingDeviceId);

                _manager.ProcessCallHeld(e.getMonitorId, e.getHeldConnectionId);

                _logger.DebugFormat("< GetThirdPartyCallController_OnHeldEvent");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        private void GetThirdPartyCallController_OnEstablishedEvent(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.EstablishedEventArgs e)
        {
            try
            {
                _logger.DebugFormat("START: GetThirdPartyCallController_OnEstablishedEvent Cause: {0}; Answering Device: {1}; Called Device: {2}; Calling Device: {3}",
                     e.getEventCause, e.getAnsweringDeviceId, e.getCalledDeviceId, e.getCallingDeviceId);

                // The cause is compared ignoring case. An established event with this cause is not
                // passed to ProcessCallEstablished. Its device is recorded instead, so the
                // matching ConnectionCleared event is ignored as well.
                if(!string.IsNullOrEmpty(e.getEventCause) && string.Compare(e.getEventCause, "silentParticipation", StringComparison.OrdinalIgnoreCase) == 0)
                {

                    _logger.DebugFormat("START: Ignoring OnEstablishedEvent");

                    var establishedConnection = e.getEstablishedConnectionId;
                    if(establishedConnection != null && !string.IsNullOrEmpty(establishedConnection.getCallId) && !string.IsNullOrEmpty(e.getAnsweringDeviceId))
                    {
                        _logger.DebugFormat("Adding AnsweringDeviceId:{0}, CallId:{1}", e.getAnsweringDeviceId, establishedConnection.getCallId);

                        // Updating an existing key keeps one entry per device, with the latest
                        // call id. Calling Add on an existing key would throw ArgumentException.
                        if(_ignoreEvents.ContainsKey(e.getAnsweringDeviceId))
                        {
                            //The device should be only once in dictionary
                            _ignoreEvents[e.getAnsweringDeviceId] = establishedConnection.getCallId;
                        }
                        else
                        {
                            _ignoreEvents.Add(e.getAnsweringDeviceId, establishedConnection.getCallId);
                        }
                    }
                    _logger.DebugFormat("END: Ignoring OnEstablishedEvent");
                }
                else
                {
                    _manager.ProcessCallEstablished(e.getMonitorId, e.getEstablishedConnectionId);
                }

                _logger.DebugFormat("END: GetThirdPartyCallController_OnEstablishedEvent");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// The user state is the extension object passed to StartMonitor in InitializePhone. On
        /// success, the monitor id is stored on it as OwnMonitorId, which is later used to stop the
        /// monitor and to map events back to the extension.
        /// </summary>
        private void GetThirdPartyCallController_OnStartMonitorResponse(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.StartMonitorResponseArgs e)
        {
            CallManager.AvayaExtensionDto extension = null;

            try
            {
                bool monitorSet = false;

                _logger.DebugFormat("GetThirdPartyCallController_OnStartMonitorResponse");

                // On an error, extension stays null, so control falls through to
                // SendRegisterPeerResponse(false, deviceId) below.
                if (string.IsNullOrEmpty(e.getError))
                {
                    extension = e.getUserState as CallManager.AvayaExtensionDto;
                    if (extension != null)
                    {
                        _logger.DebugFormat("MonitorId for {0} set to {1}",
                            extension.Id,
                            e.getMonitorId);
                        extension.OwnMonitorId = e.getMonitorId;
                        monitorSet = true;
                    }
                }
                else
                {
                    _logger.ErrorFormat("Unable to set monitor device id {0} error {1}", e.getDeviceId, e.getError);
                }

                // Phone-status extensions are recorded in PhoneStatusHelper and persisted, but no
                // register-peer response is sent for them. Every other case, successful or failed,
                // sends one with the monitorSet result.
                if (extension != null && extension.IsPhoneStatusMonitoring)
                {
                    // The extension is added or replaced by Id, so a repeated monitor start for
                    // the same extension updates the entry without a duplicate-key exception.
                    if (!PhoneStatusHelper.MonitoredPhoneStatusExtensions.Keys.Contains(extension.Id))
                    {
                        PhoneStatusHelper.MonitoredPhoneStatusExtensions.Add(extension.Id, extension);
                    }
                    else
                    {
                        PhoneStatusHelper.MonitoredPhoneStatusExtensions[extension.Id] = extension;
                    }

                    CallManager.WriteMonitorPhoneStatusExtension();
                }
                else
                {
                    _manager.SendRegisterPeerResponse(monitorSet, e.getDeviceId);
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

        }


        /// <summary>
        /// Only the cause is logged; CallManager is not notified.
        /// </summary>
        private void GetThirdPartyCallController_OnFailedEvent(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.FailedEventArgs e)
        {
            _logger.WarnFormat($"Failed event {e.getEventCause}");
        }

        /// <summary>
        /// Only a non-empty error is logged; ConnectionState is not changed when a session stops.
        /// </summary>
        private void _serviceProvider_OnStopApplicationSessionResponse(object sender, Avaya.ApplicationEnablement.DMCC.ServiceProvider.StopApplicationSessionResponseArgs e)
        {
            _logger.Debug("_serviceProvider_OnStopApplicationSessionResponse");

            if (!string.IsNullOrEmpty(e.getError))
            {
                _logger.ErrorFormat("Stop application session response: {0}", e.getError);
            }
        }

        /// <summary>
        /// Runs for the requests sent by both Init and Reconnect.
        /// </summary>
        private void _serviceProvider_OnStartApplicationSessionResponse(object sender, Avaya.ApplicationEnablement.DMCC.ServiceProvider.StartApplicationSessionResponseArgs e)
        {
            _logger.Debug("_serviceProvider_OnStartApplicationSessionResponse");

            if (!string.IsNullOrEmpty(e.getError))
            {
                _logger.ErrorFormat("Start application session response: {0}", e.getError);
            }
            // Set only on a successful response, so a failed session start is not counted as
            // connected and the timer keeps retrying.
            ConnectionState = string.IsNullOrEmpty(e.getError);
        }

        /// <summary>
        /// Only a non-empty error is logged.
        /// </summary>
        private void _serviceProvider_OnSessionManagementStopMonitorResponse(object sender, Avaya.ApplicationEnablement.DMCC.ServiceProvider.SessionManagementStopMonitorResponseArgs e)
        {
            _logger.Debug("_serviceProvider_OnSessionManagementStopMonitorResponse");

            if (!string.IsNullOrEmpty(e.getError))
            {
                _logger.ErrorFormat("Session management stop monitor response: {0}", e.getError);
            }
        }

        /// <summary>
        /// Only a non-empty error is logged.
        /// </summary>
        private void _serviceProvider_OnSessionManagementStartMonitorResponse(object sender, Avaya.ApplicationEnablement.DMCC.ServiceProvider.SessionManagementStartMonitorResponseArgs e)
        {
            _logger.Debug("_serviceProvider_OnSessionManagementStartMonitorResponse");

            if (!string.IsNullOrEmpty(e.getError))
            {
                _logger.ErrorFormat("Session management start monitor response: {0}", e.getError);
            }
        }

        /// <summary>
        /// Clearing the flag makes the next timer tick, within 60 seconds, call Reconnect.
        /// CallManager is told so it can react to the lost connection.
        /// </summary>
        private void _serviceProvider_OnServerConnectionDownEvent(object sender, Avaya.ApplicationEnablement.DMCC.ServiceProvider.ServerConnectionDownEventArgs e)
        {
            _logger.ErrorFormat("Server Connection Down: {0}", e.getReason);
            ConnectionState = false;
            _manager.ServerConnectionDown();
        }

        /// <summary>
        /// Like the other plain response handlers below, this one only logs a non-empty error and
        /// changes no call state.
        /// </summary>
        private void GetThirdPartyCallController_OnClearConnectionResponse(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.ClearConnectionResponseArgs e)
        {
            _logger.Debug("GetThirdPartyCallController_OnClearConnectionResponse");

            if (!string.IsNullOrEmpty(e.getError))
            {
                _logger.ErrorFormat("Clear connection response: {0}", e.getError);
            }
        }

        private void GetThirdPartyCallController_OnClearCallResponse(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.ClearCallResponseArgs e)
        {
            _logger.Debug("GetThirdPartyCallController_OnClearCallResponse");

            if (!string.IsNullOrEmpty(e.getError))
            {
                _logger.ErrorFormat("Clear call response: {0}", e.getError);
            }
        }

        private void GetThirdPartyCallController_OnTransferCallResponse(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.TransferCallResponseArgs e)
        {
            _logger.Debug("GetThirdPartyCallController_OnTransferCallResponse");

            if (!string.IsNullOrEmpty(e.getError))
            {
                _logger.ErrorFormat("Transfer call response: {0}", e.getError);
            }
        }

        private void GetThirdPartyCallController_OnRetrieveCallResponse(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.RetrieveCallResponseArgs e)
        {
            _logger.Debug("GetThirdPartyCallController_OnRetrieveCallResponse");

            if (!string.IsNullOrEmpty(e.getError))
            {
                _logger.ErrorFormat("Retrieve call response: {0}", e.getError);
            }
        }

        /// <summary>
        /// On success, the id of the newly started consultation connection becomes
        /// SecondaryCallReference. CancelCall, TerminateCall and WarmTransferEnd later act on that
        /// reference. The user state is the session id passed by ConsultCall or WarmTransfer.
        /// </summary>
        private void GetThirdPartyCallController_OnConsultationCallResponse(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.ConsultationCallResponseArgs e)
        {
            _logger.Debug("GetThirdPartyCallController_OnConsultationCallResponse");

            if (string.IsNullOrEmpty(e.getError))
            {
                var callDto = GetCallDtoFromSession(e.getUserState as string);
                if (callDto != null)
                {
                    callDto.SecondaryCallReference = e.getInitiatedCallConnectionId;
                    _logger.Debug("Secondary call reference set from consultation call response");
                }
            }
            else
            {
                _logger.ErrorFormat("Consultation call response: {0}", e.getError);

                // On failure the transfer is reported as failed, for the callDto found through
                // the session id passed as user state.
                var callDto = GetCallDtoFromSession(e.getUserState as string);
                if (callDto != null)
                {
                    _manager.ProcessTransferCallFailed(callDto);
                }
            }
        }

        private void GetThirdPartyCallController_OnConferenceCallResponse(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.ConferenceCallResponseArgs e)
        {
            _logger.Debug("GetThirdPartyCallController_OnConferenceCallResponse");

            if (!string.IsNullOrEmpty(e.getError))
            {
                _logger.ErrorFormat("Conference call response: {0}", e.getError);
            }
        }

        private void GetThirdPartyCallController_OnSingleStepTransferCallResponse(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.SingleStepTransferCallResponseArgs e)
        {
            _logger.Debug("GetThirdPartyCallController_OnSingleStepTransferCallResponse");

            if (!string.IsNullOrEmpty(e.getError))
            {
                _logger.ErrorFormat("SingleStep transfer call response: {0}", e.getError);
            }
        }

        private void GetThirdPartyCallController_OnHoldCallResponse(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.HoldCallResponseArgs e)
        {
            _logger.Debug("GetThirdPartyCallController_OnHoldCallResponse");

            if (!string.IsNullOrEmpty(e.getError))
            {
                _logger.ErrorFormat("Hold call response: {0}", e.getError);
            }
        }

        /// <summary>
        /// The CallDto already exists because DialNumber adds it before calling MakeCall. An
        /// existing CurrentCallReference is kept, and only a null one is filled from the calling
        /// device's connection.
        /// </summary>
        private void GetThirdPartyCallController_OnMakeCallResponse(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.MakeCallResponseArgs e)
        {
            _logger.Debug("GetThirdPartyCallController_OnMakeCallResponse");

            if (string.IsNullOrEmpty(e.getError))
            {
                var callDto = GetCallDtoFromSession(e.getUserState as string);

                if(callDto != null && callDto.CurrentCallReference == null)
                {
                    callDto.CurrentCallReference = e.getCallingDeviceConnectionId;
                    _logger.Debug("Current call reference set from make call response");
                }
            }
            else
            {
                _logger.ErrorFormat("Make call response: {0}", e.getError);
            }
        }

        /// <summary>
        /// Only logs. The answered call's state changes are expected through the established event.
        /// </summary>
        private void GetThirdPartyCallController_OnAnswerCallResponse(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.AnswerCallResponseArgs e)
        {
            _logger.Debug("GetThirdPartyCallController_OnAnswerCallResponse");

            if (string.IsNullOrEmpty(e.getError))
            {
                var callDto = GetCallDtoFromSession(e.getUserState as string);
                if(callDto != null)
                {
                    _logger.DebugFormat("Answer call response: PhoneId: {0}, ExtensionId: {1}", callDto.PhoneId, callDto.Id);
                }
            }
            else
            {
                _logger.ErrorFormat("Answer call response: {0}", e.getError);
            }
        }

        /// <summary>
        /// Matches the diverting device against each extension's PhoneId using case-sensitive ==.
        /// If nothing matches, nothing happens.
        /// </summary>
        private void GetThirdPartyCallController_OnDivertedEvent(object sender, Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.DivertedEventEventArgs e)
        {
            _logger.DebugFormat("GetThirdPartyCallController_OnDivertedEvent Cause: {0} DivertingDeviceId: {1} NewDestinationDeviceId: {2} CallingDeviceId: {3}",
                e.getEventCause, e.getDivertingDeviceId, e.getNewDestinationDeviceId, e.getCallingDeviceId);

            //If matched one CallDto is found, publish CallEnd, and remove the CallDto from the list. 

            if (!string.IsNullOrEmpty(e.getDivertingDeviceId))
            {

                var extension = CallManager.MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == e.getDivertingDeviceId);

                if(extension != null)
                {

                    _logger.DebugFormat("Found extension dto using: {0}", e.getDivertingDeviceId);

                    var callDto = CallManager.FindCall(extension.Id);

                    if(callDto != null)
                    {

                        // The marker is set before PublishCallEnd, so the published end carries
                        // it. The CallDto is removed only after publishing.
                        callDto.Query = "Diverted";

                        _logger.DebugFormat("CallDto found using {0} Query: {1}", extension.Id, callDto.Query);

                        _manager.PublishCallEnd(callDto);

                        CallManager.Calls.Remove(callDto);
                    }
                    else
                    {
                        _logger.DebugFormat("CallDto not found using {0}", extension.Id);
                    }
                }
            }
        }

        /// <summary>
        /// Answers with a connection id rebuilt for the local device. When GetCallDtoFromSession
        /// returns a CallDto, the session id is a key in MonitoredExtensions, so the indexer that
        /// follows finds it.
        /// </summary>
        public void AnswerIncomingCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("AnswerIncomingCall >>");

                var callDto = GetCallDtoFromSession(sessionId);
                if (callDto != null)
                {
                    _serviceProvider.getThirdPartyCallController.AnswerCall(CreateLocalCallId(callDto.CurrentCallReference, CallManager.MonitoredExtensions[sessionId]), sessionId);
                }

                _logger.DebugFormat("<< AnswerIncomingCall");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Rebuilds a CallIdentifier for the same call as seen from the local device: the
        /// extension's PhoneId combined with the reference's call id. For example, a reference of
        /// (device "200:SW1::0", call "17") with PhoneId "100:SW1::0" gives ("100:SW1::0", "17").
        /// It returns null, and logs, when the extension is null or the reference is not a
        /// CallIdentifier.
        /// </summary>
        private Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.CallIdentifier CreateLocalCallId(object callReference, CallManager.AvayaExtensionDto avayaExtensionDto)
        {

            if (avayaExtensionDto != null && callReference != null && callReference is Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.CallIdentifier)
            {
                Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.CallIdentifier remoteCallId = callReference as Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.CallIdentifier;
                if (remoteCallId != null) return new Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.CallIdentifier(avayaExtensionDto.PhoneId, remoteCallId.getCallId);
            }

            _logger.Error("Could not generate local connection identifier");

            return null;
        }

        /// <summary>
        /// Clears only the consultation call held in SecondaryCallReference. When there is none, no
        /// request is sent. The reference is used as stored, not rebuilt for the local device.
        /// </summary>
        public void CancelCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("CancelCall >>");

                var callDto = GetCallDtoFromSession(sessionId);

                if (callDto != null)
                {
                    if (callDto.SecondaryCallReference != null)
                        _serviceProvider.getThirdPartyCallController.ClearCall(callDto.SecondaryCallReference as Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.CallIdentifier, sessionId);
                }

                _logger.DebugFormat("<< CancelCall");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Clears the whole current call using its stored reference. RejectIncomingCall instead
        /// drops only the local connection, using a rebuilt local id.
        /// </summary>
        public void RefuseCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("RefuseCall >>");

                var callDto = GetCallDtoFromSession(sessionId);
                if (callDto != null)
                {
                    if (callDto.CurrentCallReference != null)
                    {
                        _serviceProvider.getThirdPartyCallController.ClearCall(callDto.CurrentCallReference as Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.CallIdentifier, sessionId);
                    }
                }

                _logger.DebugFormat("<< RefuseCall");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Blind transfer of the current call to the number, converted to a device id. An empty
        /// number becomes an empty device id and is sent as is.
        /// </summary>
        public void ColdTransfer(string sessionId, string number)
        {
            try
            {
                _logger.DebugFormat("ColdTransfer >>");

                var callDto = GetCallDtoFromSession(sessionId);

                if (callDto != null)
                {
                    _serviceProvider.getThirdPartyCallController.SingleStepTransferCall(CreateLocalCallId(callDto.CurrentCallReference, CallManager.MonitoredExtensions[sessionId]), GenerateDeviceIdFromNumber(number), sessionId);
                }

                _logger.DebugFormat("<< ColdTransfer");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Resolves the CallDto and delegates. A null CallDto is handled by the overload, which
        /// then sends nothing.
        /// </summary>
        public void ConsultCall(string sessionId, string number)
        {
            try
            {
                _logger.DebugFormat("ConsultCall from session >>");

                var callDto = GetCallDtoFromSession(sessionId);

                ConsultCall(callDto, number, sessionId);

                _logger.DebugFormat("<< ConsultCall from session");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// The session id is needed both to rebuild the local call id and as user state for
        /// OnConsultationCallResponse, which stores the new connection as SecondaryCallReference.
        /// If the session is not in MonitoredExtensions while a CallDto is given, the indexer
        /// throws and the catch logs it.
        /// </summary>
        public void ConsultCall(Dorneno.Kcs.Phone.Dtos.CallDto callDto, string number, string sessionId)
        {
            try
            {
                _logger.DebugFormat("ConsultCall from callDto");

                if (callDto != null)
                {
                    _serviceProvider.getThirdPartyCallController.ConsultationCall(CreateLocalCallId(callDto.CurrentCallReference, CallManager.MonitoredExtensions[sessionId]), GenerateDeviceIdFromNumber(number), sessionId);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// An unknown or empty session id does nothing and logs nothing. The "not registered" log
        /// is reached only when the session maps to a null extension.
        /// </summary>
        public void DialNumber(string sessionId, string number)
        {
            try
            {
                if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                {
                    _logger.DebugFormat("DialNumber: {0}", number);

                    CallManager.AvayaExtensionDto extension = CallManager.MonitoredExtensions[sessionId];
                    if (extension != null)
                    {
                        //Find calldto
                        bool dialNumber = true;
                        var callDto = CallManager.FindCall(extension.Id);
                        
                        if(callDto != null)
                        {
                            // A CallDto with both references set means a consultation is in
                            // progress, so the dial is refused. Any other existing CallDto is
                            // discarded. For example, Current set and Secondary null: the old
                            // CallDto is removed and a new call is dialed.
                            if(callDto.CurrentCallReference != null && callDto.SecondaryCallReference != null)
                            {
                                dialNumber = false;
                                _logger.ErrorFormat("Ignored MakeCall request for number:{0} due to current/secondary calls are in process", number);
                            }
                            else
                            {
                                CallManager.Calls.Remove(callDto);
                            }
                        }

                        if(dialNumber)
                        {
                            // The CallDto is added before MakeCall so OnMakeCallResponse can find
                            // it by session id and fill CurrentCallReference.
                            callDto = CallManager.CreateCallDto(extension.Id, extension.PhoneId, number, string.Empty, CallStatusEnum.Connected);
                            callDto.CallType = Dorneno.Kcs.Phone.Dtos.CallType.OutgoingCall;
                            CallManager.Calls.Add(callDto);
                            // Dials from the extension's own device to the number's device id,
                            // with the session id as user state.
                            _serviceProvider.getThirdPartyCallController.MakeCall(CallManager.MonitoredExtensions[sessionId].PhoneId, GenerateDeviceIdFromNumber(number), sessionId);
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
        /// Holds the current call through a connection id rebuilt for the local device. The result
        /// is reported in the hold response and the held event.
        /// </summary>
        public void HoldCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("HoldCall >>");

                var callDto = GetCallDtoFromSession(sessionId);

                if (callDto != null)
                {
                    _serviceProvider.getThirdPartyCallController.HoldCall(CreateLocalCallId(callDto.CurrentCallReference, CallManager.MonitoredExtensions[sessionId]), sessionId);
                }

                _logger.DebugFormat("<< HoldCall");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// The central lookup used by every call-control method. It returns null for an empty
        /// session id, an unknown session, a null extension, or an extension with no current call.
        /// </summary>
        private Dorneno.Kcs.Phone.Dtos.CallDto GetCallDtoFromSession(string sessionId)
        {
            Dorneno.Kcs.Phone.Dtos.CallDto callDto = null;
            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                CallManager.AvayaExtensionDto extension = CallManager.MonitoredExtensions[sessionId];
                if (extension != null)
                {
                    callDto = CallManager.FindCall(extension.Id);
                }
            }
            return callDto;
        }

        /// <summary>
        /// Builds the device id from extension.Id, not PhoneId, and starts monitoring with the
        /// extension as user state for OnStartMonitorResponse. The device id is returned right
        /// away, before the monitor is confirmed. A null extension or an exception gives an empty
        /// string.
        /// </summary>
        public string InitializePhone(CallManager.AvayaExtensionDto extension)
        {
            try
            {
                _logger.DebugFormat("InitializePhone >>");

                string deviceId = string.Empty;

                if(extension != null)
                {
                    deviceId = GenerateDeviceIdFromNumber(extension.Id);

                    _serviceProvider.getThirdPartyCallController.StartMonitor(deviceId, _callControlEvents, extension);
                }

                _logger.DebugFormat("<< InitializePhone");

                return deviceId;
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// ClearConnection drops only the local party's connection, rebuilt from
        /// CurrentCallReference, rather than the whole call.
        /// </summary>
        public void RejectIncomingCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("RejectIncomingCall >>");

                var callDto = GetCallDtoFromSession(sessionId);
                if (callDto != null)
                {
                    _serviceProvider.getThirdPartyCallController.ClearConnection(CreateLocalCallId(callDto.CurrentCallReference, CallManager.MonitoredExtensions[sessionId]), sessionId);
                }

                _logger.DebugFormat("<< RejectIncomingCall");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Retrieves the held call using the local connection id rebuilt from CurrentCallReference.
        /// </summary>
        public void ResumeCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("ResumeCall >>");

                var callDto = GetCallDtoFromSession(sessionId);
                if (callDto != null)
                {
                    _serviceProvider.getThirdPartyCallController.RetrieveCall(CreateLocalCallId(callDto.CurrentCallReference, CallManager.MonitoredExtensions[sessionId]), sessionId);
                }

                _logger.DebugFormat("<< ResumeCall");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Uses the OwnMonitorId recorded when the monitor started. If the start response has not
        /// arrived yet, the id is empty and the overload sends nothing.
        /// </summary>
        public void StopMonitorOnDevice(string sessionId)
        {
            try
            {
                if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                {
                    _logger.DebugFormat("StopMonitorOnDevice");

                    CallManager.AvayaExtensionDto extension = CallManager.MonitoredExtensions[sessionId];
                    if (extension != null)
                    {
                        StopMonitorOnDevice(extension.OwnMonitorId, sessionId);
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
        /// Both values must be non-empty. The session id travels as user state, although the stop
        /// response handler only checks for an error.
        /// </summary>
        public void StopMonitorOnDevice(string ownMonitorId, string sessionId)
        {
            try
            {
                _logger.DebugFormat("StopMonitorOnDevice >>");

                if (!string.IsNullOrEmpty(ownMonitorId) && !string.IsNullOrEmpty(sessionId))
                {
                    _serviceProvider.getThirdPartyCallController.StopMonitor(ownMonitorId, sessionId);
                }
                else
                {
                    _logger.DebugFormat("StopMonitorOnDevice: Either SessionId or OwnMonitorId is empty");
                }

                _logger.DebugFormat("<< StopMonitorOnDevice");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// The session is stopped before the provider is shut down, so the stop request goes out on
        /// a live provider.
        /// </summary>
        public void StopService()
        {
            try
            {
                _logger.DebugFormat("StopService >>");

                // end application session.
                _serviceProvider.StopApplicationSession("ServiceStopped", null/* pointer*/);

                // shut down the service provider
                _serviceProvider.ShutDown(Avaya.ApplicationEnablement.DMCC.ServiceProvider.ServiceProviderObjectDeactivatedEventArgs.ServiceProviderObjectDeactivatedReason.APPLICATION_REQUESTED, "Application shutting down");

                _logger.DebugFormat("<< StopService");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// The consultation call takes priority. When SecondaryCallReference is set, that call is
        /// cleared using its stored reference; otherwise the current call is cleared using an id
        /// rebuilt for the local device. A reference that cannot be converted is logged and nothing
        /// is sent.
        /// </summary>
        public void TerminateCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("TerminateCall >>");

                var callDto = GetCallDtoFromSession(sessionId);

                if (callDto != null)
                {
                    if (callDto.SecondaryCallReference != null)
                    {
                        Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.CallIdentifier callIdentifier = callDto.SecondaryCallReference as Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.CallIdentifier;
                        if (callIdentifier != null)
                            _serviceProvider.getThirdPartyCallController.ClearCall(callIdentifier, sessionId);
                        else
                            _logger.ErrorFormat("Failed to covert CallIdentifier for SecondaryCallReference");
                    }
                    else
                    {
                        Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.CallIdentifier callIdentifier = CreateLocalCallId(callDto.CurrentCallReference, CallManager.MonitoredExtensions[sessionId]);
                        if (callIdentifier != null)
                            _serviceProvider.getThirdPartyCallController.ClearCall(callIdentifier, sessionId);
                        else
                            _logger.ErrorFormat("Failed to covert CallIdentifier for CurrentCallReference");
                    }
                }

                _logger.DebugFormat("<< TerminateCall");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Requires a current call. The CallDto is marked OnHold and OutgoingCall before the
        /// consultation request is sent. The response then stores SecondaryCallReference, or
        /// reports the transfer as failed through ProcessTransferCallFailed.
        /// </summary>
        public void WarmTransfer(string sessionId, string number)
        {
            try
            {
                _logger.DebugFormat("WarmTransfer >>");

                var callDto = GetCallDtoFromSession(sessionId);

                if (callDto != null)
                {
                    if (callDto.CurrentCallReference != null)
                    {
                        callDto.Status = CallStatusEnum.OnHold;
                        callDto.CallType = Dorneno.Kcs.Phone.Dtos.CallType.OutgoingCall;
                        _serviceProvider.getThirdPartyCallController.ConsultationCall(CreateLocalCallId(callDto.CurrentCallReference, CallManager.MonitoredExtensions[sessionId]), GenerateDeviceIdFromNumber(number), sessionId);
                    }
                }

                _logger.DebugFormat("<< WarmTransfer");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Both references must exist, meaning a consultation started by WarmTransfer has been
        /// answered. Both are rebuilt for the local device, and TransferCall joins the held call to
        /// the consultation call.
        /// </summary>
        public void WarmTransferEnd(string sessionId)
        {
            try
            {
                _logger.DebugFormat("WarmTransferEnd >>");

                var callDto = GetCallDtoFromSession(sessionId);

                if (callDto != null)
                {
                    if (callDto.CurrentCallReference != null && callDto.SecondaryCallReference != null)
                    {
                        Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.CallIdentifier callIdentifierCurRef = CreateLocalCallId(callDto.CurrentCallReference, CallManager.MonitoredExtensions[sessionId]);
                        Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.CallIdentifier callIdentifierSecRef = CreateLocalCallId(callDto.SecondaryCallReference, CallManager.MonitoredExtensions[sessionId]);

                        _logger.DebugFormat("Transferring callId {0}/{1} to {2}/{3}", 
                            callIdentifierCurRef.getCallId, 
                            callIdentifierCurRef.getDeviceIdAsString, 
                            callIdentifierSecRef.getCallId, callIdentifierSecRef.getDeviceIdAsString);

                        _serviceProvider.getThirdPartyCallController.TransferCall(callIdentifierCurRef, callIdentifierSecRef, sessionId);
                    }
                }

                _logger.DebugFormat("<< WarmTransferEnd");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// The device is passed through unchanged. OnGetAgentStateResponse publishes a status only
        /// if the session id is a key in MonitoredExtensions.
        /// </summary>
        public void GetAgentState(string sessionId, string device)
        {
            try
            {
                _logger.DebugFormat("GetAgentState >>");

                _serviceProvider.getThirdPartyCallController.GetAgentState(device, sessionId);

                _logger.DebugFormat("GetAgentState <<");
            }
            catch (Exception ex) 
            {
                _logger.Error(ex);
            }
        }

        private string GetDeviceIdForSession(string sessionId)
        {
            CallManager.AvayaExtensionDto extension = CallManager.MonitoredExtensions[sessionId];
            if(extension != null)
            {
                return extension.PhoneId;
            }
            return null;
        }

        private bool WaitForDeviceRetrieval(Avaya.ApplicationEnablement.DMCC.Device device)
        {
            int attempts = 200;
            int current = 0;
            while (device == null && current < attempts)
            {
                current++;
                System.Threading.Thread.Sleep(10);
            }
            return device != null;
        }

        /// <summary>
        /// Example: number "1001" with SwitchName "S1" gives "1001:S1::0". A null or empty number
        /// gives an empty string.
        /// </summary>
        public string GenerateDeviceIdFromNumber(string number)
        {
            string deviceId = string.Empty;
            if (string.IsNullOrEmpty(number) == false)
            {
                deviceId = $"{number}:{HandlerSettings.SwitchName}::0";
            }
            return deviceId;
        }

        /// <summary>
        /// Returns the text before the first colon; for example, "1001:S1::0" gives "1001". Input
        /// that is null, empty or has no colon is returned unchanged.
        /// </summary>
        public string GetNumberFromDeviceId(string deviceId)
        {
            string number = deviceId;
            if (string.IsNullOrEmpty(deviceId) == false && deviceId.Contains(":"))
            {
                number = deviceId.Substring(0, deviceId.IndexOf(":", StringComparison.OrdinalIgnoreCase));
            }
            return number;
        }

        /// <summary>
        /// Sends a state request for the extension's device; the result comes back through
        /// OnSetAgentStateResponse. The session must be in MonitoredExtensions with a non-null
        /// extension; otherwise only an error is logged.
        /// </summary>
        public void SetAgentState(string sessionId, PhoneStatusEnum status, string phoneStatusCode)
        {
            try
            {
                if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 &&  CallManager.MonitoredExtensions.ContainsKey(sessionId))
                {
                    CallManager.AvayaExtensionDto extension = CallManager.MonitoredExtensions[sessionId];

                    if(extension != null)
                    {
                        string deviceId = extension.PhoneId;

                        _logger.DebugFormat("SetAgentState -> DeviceId: {0}, Status:{1}", deviceId, status.ToString());

                        //Agent state always need update during monitoring because an extension can be agent extension as well.
                        var parameters = new Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.SetAgentStateParameters();

                        // Both Device and Group are set to the extension's own PhoneId.
                        parameters.Device = deviceId;
                        parameters.Group = deviceId;
                        parameters.EnablePending = true;


                        // Mapping: Away with no code requests LOGGED_OUT with WorkMode NONE. Away
                        // with a code requests NOT_READY with AUXILIARY_WORK and that reason code.
                        // Every other status requests AVAILABLE with AFTER_CALL_WORK.
                        switch (status)
                        {
                            //Away means user logged out
                            case PhoneStatusEnum.Away:
                                if(string.IsNullOrEmpty(phoneStatusCode))
                                {
                                    parameters.WorkMode = Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.WorkMode.NONE;
                                    parameters.RequestedAgentState = Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.RequestedAgentState.LOGGED_OUT;
                                }
                                else //Sign out with reason code
                                {
                                    parameters.WorkMode = Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.WorkMode.AUXILIARY_WORK;
                                    parameters.RequestedAgentState = Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.RequestedAgentState.NOT_READY;
                                    // Convert.ToInt16 throws FormatException for non-numeric text
                                    // and OverflowException outside -32768 to 32767. The catch
                                    // then logs it and no request is sent.
                                    parameters.ReasonCode = Convert.ToInt16(phoneStatusCode);
                                }
                                break;

                            default: //Available means user logged in
                                parameters.WorkMode = Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.WorkMode.AFTER_CALL_WORK;
                                parameters.RequestedAgentState = Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController.RequestedAgentState.AVAILABLE;
                                break;
                        }

                        _serviceProvider.getThirdPartyCallController.SetAgentState(parameters, sessionId);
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
            catch(Exception ex) 
            {
                _logger.Error(ex);
            }

        }
    }
}
