/*
 * Talks to a telephony REST API with JSON HTTP POSTs. Init registers the application and keeps the
 * returned session token in a static field, and every later command sends that token through
 * PostRequest. Phone actions take a session id, resolve it through CallManager.MonitoredExtensions
 * and CallManager.FindCall to a CallDto, and build commands from the GTEventDetail held in that
 * call's current reference. Some actions only change local CallDto state: WarmTransfer fills the
 * secondary reference, which Transfer and DialNumber then test. Each exposed method catches and
 * logs its own exceptions, so failures show up only in the log and in the returned or unchanged
 * state.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Phone.Dtos;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;

namespace Dorneno.Kcs.Phone.GTConnect
{
    internal class GTConnector
    {
        #region class properties and variables
        private static readonly ILog _logger = LogManager.GetLogger(typeof(GTConnector));
        /// <summary>
        /// Shared by every instance and set only by a successful Init. Until then it stays empty,
        /// so PostRequest sends commands with no Authorization header.
        /// </summary>
        internal static String SessionToken = "";
        #endregion

        #region exposed methods
        /// <summary>
        /// Raised only through OnEventReceived, which passes the sender object and event type
        /// through unchanged.
        /// </summary>
        internal event GTConnectorEventHandler OnEvent;
        /// <summary>
        /// Registers the application and, only when registration reports NO_ERROR with a non-empty
        /// token, stores the token and sends one keep-alive with it. Each request blocks on
        /// PostRequest's task through .Result. Any exception, including a null response object from
        /// an empty body, is logged and not rethrown.
        /// </summary>
        internal void Init()
        {
            try
            {
                _logger.DebugFormat("Initializing GTConnect service");

                //register application
                GTRegisterApplication registerApplication = new GTRegisterApplication
                {
                    webhookURL = "",
                    webhookAPIVersion = "",
                    application = new GTApplication
                    {
                        busUnitName = "",
                        name = "",
                        token = ""
                    }
                };
                // Newtonsoft serializes the public members under their declared names, so the DTO
                // member casing is the casing on the wire.
                var json = JsonConvert.SerializeObject(registerApplication);
                String URL = HandlerSettings.ApiUrl + "/restsdk/webapi/main/registerApplication";
                // The registration call passes an empty token, so PostRequest adds no
                // Authorization header to this request.
                GTRegisterApplicationResponse results = (GTRegisterApplicationResponse)JsonConvert.DeserializeObject<GTRegisterApplicationResponse>(this.PostRequest(URL, json, "").Result);
                _logger.DebugFormat("ErrorCode: {0} ErrorDetail: {1}", results.errorCode, results.errorDetails);

                // Both checks must pass before the token is kept. A NO_ERROR response with an
                // empty token leaves SessionToken unchanged and skips the keep-alive.
                if ((results.errorCode == "NO_ERROR") && (!String.IsNullOrEmpty(results.sessionToken)))
                {
                    // Stored before the keep-alive call, so the token stays set even if the
                    // keep-alive request then throws.
                    SessionToken = results.sessionToken;

                    //keep alive
                    URL = HandlerSettings.ApiUrl + "/restsdk/webapi/main/keepalive";
                    // The keep-alive result is only logged. Its errorCode does not affect
                    // SessionToken.
                    GTKeepAliveResponse response = (GTKeepAliveResponse)JsonConvert.DeserializeObject<GTKeepAliveResponse>(this.PostRequest(URL, "", results.sessionToken).Result);
                    _logger.DebugFormat("ErrorCode: {0} ErrorDetail: {1}", response.errorCode, response.errorDetails);
                }

                // Reached whenever no exception was thrown, whatever errorCode registration
                // returned.
                _logger.DebugFormat("Initialized GTConnect service sucessfully!");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Posts content as UTF-8 application/json and returns the response body text. The HTTP
        /// status is not inspected, so callers judge success only from the errorCode they
        /// deserialize from this text. Network failures surface as exceptions, which the callers'
        /// .Result wraps in an AggregateException.
        /// </summary>
        private async Task<string> PostRequest(string fullUrl, string content, string sessionToken)
        {
            // A new HttpClient is created and disposed for each request, so no headers or
            // connection settings carry over between calls.
            using (var http = new HttpClient())
            {
                if (!String.IsNullOrEmpty(sessionToken))
                {
                    // The token is sent as the whole header value, with no scheme prefix such as
                    // Bearer.
                    http.DefaultRequestHeaders.Add("Authorization", sessionToken);
                }

                var stringContent = new StringContent(content, Encoding.UTF8, "application/json");

                var response = await http.PostAsync(fullUrl, stringContent);

                // The body is read even for error status codes, so an error page or an empty body
                // reaches the JSON deserializer in the caller.
                var result = await response.Content.ReadAsStringAsync();

                return result;
            }
        }

        /// <summary>
        /// Only writes a debug line. No request is sent and SessionToken is left as it is.
        /// </summary>
        internal void Reconnect()
        {
            try
            {
                _logger.DebugFormat("Reconnect GTConnect service");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }


        /// <summary>
        /// Answers using only the resource of the GTEventDetail in the call's current reference.
        /// Nothing is sent when the session has no call, or when the reference is some other type.
        /// </summary>
        internal void AnswerIncomingCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("Answering incoming call");
                CallDto callDto = GetCallDtoFromSession(sessionId);
                // Guards the cast below. The as cast also yields null for a reference that is not
                // a GTEventDetail.
                if (callDto != null && callDto.CurrentCallReference != null)
                {
                    GTEventDetail evt = callDto.CurrentCallReference as GTEventDetail;
                    if (evt != null)
                    {
                        // The command names only the device in from; no call id is sent with it.
                        GTAnswerCommand command = new GTAnswerCommand()
                        {
                            from = evt.resource
                        };
                        var json = JsonConvert.SerializeObject(command);
                        String URL = HandlerSettings.ApiUrl + "/restsdk/webapi/telephony/answer";
                        GTBaseResponse results = (GTBaseResponse)JsonConvert.DeserializeObject<GTBaseResponse>(this.PostRequest(URL, json, SessionToken).Result);
                        _logger.DebugFormat("ErrorCode: {0} ErrorDetail: {1}", results.errorCode, results.errorDetails);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
        /// <summary>
        /// Changes only local state. When a secondary reference exists, it is cleared, which
        /// returns the call to a single-leg state for Transfer and DialNumber. Otherwise nothing
        /// changes. No request is sent in either case.
        /// </summary>
        internal void CancelCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("Cancelling call");
                CallDto callDto = GetCallDtoFromSession(sessionId);
                if (callDto != null && callDto.CurrentCallReference != null)
                {
                    if (callDto.SecondaryCallReference != null)
                    {
                        GTEventDetail evt = callDto.SecondaryCallReference as GTEventDetail;
                        callDto.SecondaryCallReference = null;
                    }
                    else
                    {
                        GTEventDetail evt = callDto.CurrentCallReference as GTEventDetail;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
        /// <summary>
        /// Chooses between the two transfer paths on the CallManager.GTConnector instance rather
        /// than this one. With both references set, meaning a WarmTransfer was started, it ends the
        /// warm transfer and ignores number. With only one set, it takes the cold path with number.
        /// </summary>
        internal void Transfer(string sessionId, string number)
        {
            try
            {
                _logger.DebugFormat("transferring call on number:{0}", number);
                CallDto callDto = GetCallDtoFromSession(sessionId);
                if (callDto != null)
                {
                    if (callDto.CurrentCallReference != null && callDto.SecondaryCallReference != null)
                    {
                        CallManager.GTConnector.WarmTransferEnd(callDto);
                    }
                    else
                    {
                        CallManager.GTConnector.ColdTransfer(callDto, number);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Only logs; the reference check encloses no work.
        /// </summary>
        internal void ColdTransfer(CallDto callDto, String number)
        {
            try
            {
                _logger.DebugFormat("Cold transferring call on number:{0}", number);
                if (callDto != null && callDto.CurrentCallReference != null)
                {
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Marks the call as WARM_TRANSFERRING and OUTGOING and copies the current reference into
        /// the secondary slot, so both slots point to the same object. No request is sent and
        /// number is only logged. After this, Transfer takes the warm-end branch and DialNumber
        /// refuses to dial.
        /// </summary>
        internal void WarmTransfer(string sessionId, string number)
        {
            try
            {
                _logger.DebugFormat("Warm transferring call on number:{0}", number);
                CallDto callDto = GetCallDtoFromSession(sessionId);
                if (callDto != null && callDto.CurrentCallReference != null)
                {
                    var currentCall = callDto.CurrentCallReference;
                    if (currentCall != null)
                    {
                        callDto.Status = CallStatusEnum.WARM_TRANSFERRING;
                        callDto.CallType = CallType.OUTGOING;
                        callDto.SecondaryCallReference = currentCall;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// With both references present, it sets Query to "Transferring" and makes no other change.
        /// A null callDto or a missing reference leaves the call untouched.
        /// </summary>
        internal void WarmTransferEnd(CallDto callDto)
        {
            try
            {
                _logger.DebugFormat("Ending warm transferring call");
                if (callDto != null)
                {
                    var currentCall = callDto.CurrentCallReference;
                    var secondaryCall = callDto.SecondaryCallReference;

                    if (currentCall != null && secondaryCall != null)
                    {
                        callDto.Query = "Transferring";
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Places an outgoing call from the session's extension. At most one call per extension is
        /// kept in CallManager.Calls: an existing single-leg call is removed and replaced with a
        /// new DIALING, OUTGOING call before the dial request is sent. The request is refused only
        /// when the existing call has both references set.
        /// </summary>
        internal void DialNumber(string sessionId, String number)
        {
            try
            {
                if (!String.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                {
                    _logger.DebugFormat("Dialing new call, Number: {0}", number);
                    ExtensionDto extensionDto = CallManager.MonitoredExtensions[sessionId];
                    if (extensionDto != null)
                    {
                        // True means the dial goes ahead. It becomes false only in the branch
                        // below where both call legs are busy.
                        bool ignoreMakingCall = true;
                        CallDto existingCallDto = CallManager.FindCall(extensionDto.Id);
                        if (existingCallDto != null)
                        {
                            // Both references set means a warm transfer is in progress, as set up
                            // by WarmTransfer, so no new call is created.
                            if (existingCallDto.CurrentCallReference != null && existingCallDto.SecondaryCallReference != null)
                            {
                                ignoreMakingCall = false;
                                _logger.ErrorFormat("Ignored MakeCall request for number:{0} due to current/secondary calls are in process", number);
                            }
                            else
                            {
                                // The old call is dropped so the new one added below is the only
                                // entry that FindCall can return for this extension.
                                CallManager.Calls.Remove(existingCallDto);
                            }
                        }

                        // Runs when there was no existing call or the single-leg one was just
                        // removed.
                        if (ignoreMakingCall)
                        {
                            existingCallDto = CallManager.CreateCallDto(extensionDto.Id, extensionDto.PhoneId, number, CallStatusEnum.DIALING);
                            existingCallDto.CallType = CallType.OUTGOING;
                            CallManager.Calls.Add(existingCallDto);

                            GTDialCommand command = new GTDialCommand()
                            {
                                from = extensionDto.Id,
                                to = number,
                                nameToDisplay = "",
                                numberToDisplay = ""
                            };
                            var json = JsonConvert.SerializeObject(command);
                            String URL = HandlerSettings.ApiUrl + "/restsdk/webapi/telephony/dial";
                            // If the request throws, the new call is removed again so no DIALING
                            // call is left without a dial. The exception is rethrown to the outer
                            // catch, which logs it. An error reported in errorCode does not remove
                            // the call.
                            try
                            {
                                GTBaseResponse results = (GTBaseResponse)JsonConvert.DeserializeObject<GTBaseResponse>(this.PostRequest(URL, json, SessionToken).Result);
                                _logger.DebugFormat("ErrorCode: {0} ErrorDetail: {1}", results.errorCode, results.errorDetails);
                            }
                            catch
                            {
                                CallManager.Calls.Remove(existingCallDto);
                                throw;
                            }
     
                            //we already add the new call in, event will modify the call
                        }
                    }
                    else
                    {
                        // Reached only when the dictionary holds a null entry for this session.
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
        /// Puts the current call on hold, addressed by both the device resource and the
        /// uniqueCallId from the GTEventDetail. Unlike AnswerIncomingCall, it relies on the as cast
        /// alone to reject a missing reference.
        /// </summary>
        internal void HoldCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("Holding current call");
                CallDto callDto = GetCallDtoFromSession(sessionId);
                if (callDto != null)
                {
                    GTEventDetail evt = callDto.CurrentCallReference as GTEventDetail;
                    if (evt != null)
                    {
                        GTHoldCommand command = new GTHoldCommand()
                        {
                            from = evt.resource,
                            uniqueCallId = evt.uniqueCallId
                        };
                        var json = JsonConvert.SerializeObject(command);
                        String URL = HandlerSettings.ApiUrl + "/restsdk/webapi/telephony/hold";
                        GTBaseResponse results = (GTBaseResponse)JsonConvert.DeserializeObject<GTBaseResponse>(this.PostRequest(URL, json, SessionToken).Result);
                        _logger.DebugFormat("ErrorCode: {0} ErrorDetail: {1}", results.errorCode, results.errorDetails);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
        /// <summary>
        /// Returns null when the id is null or empty, is not a key in MonitoredExtensions, or maps
        /// to a null extension. Otherwise it returns whatever FindCall gives for the extension's
        /// Id.
        /// </summary>
        private CallDto GetCallDtoFromSession(String sessionId)
        {
            CallDto callDto = null;
            if (!String.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                ExtensionDto extensionDto = CallManager.MonitoredExtensions[sessionId];
                if (extensionDto != null)
                {
                    callDto = CallManager.FindCall(extensionDto.Id);
                }
            }
            return callDto;
        }
        /// <summary>
        /// Logs the extension on and starts event listening for it, then returns a new session id.
        /// Other methods here expect session ids as keys of CallManager.MonitoredExtensions. A null
        /// extension throws inside the try and gives an empty string.
        /// </summary>
        internal string RegisterExtension(ExtensionDto extension)
        {
            string sessionId = string.Empty;
            try
            {
                _logger.DebugFormat("Initializing line for extension id:{0}", extension.Id);

                // The "N" format gives 32 hex digits without hyphens. The id is created before any
                // request, so it is still returned when a later request fails.
                sessionId = Guid.NewGuid().ToString("N");

                GTLogonCommand command = new GTLogonCommand()
                {
                    agentKey = 0,
                    extension = extension.Id
                };
                var json = JsonConvert.SerializeObject(command);
                String URL = HandlerSettings.ApiUrl + "/restsdk/webapi/v2/telephony/logon";
                // The logon result is only logged. Event listening is started next whatever
                // errorCode the logon returned.
                GTBaseResponse results = (GTBaseResponse)JsonConvert.DeserializeObject<GTBaseResponse>(this.PostRequest(URL, json, SessionToken).Result);
                _logger.DebugFormat("ErrorCode: {0} ErrorDetail: {1}", results.errorCode, results.errorDetails);

                //start listen for events
                GTStartListenForEventsCommand listenCommand = new GTStartListenForEventsCommand()
                {
                    resource = extension.Id
                };
                json = JsonConvert.SerializeObject(listenCommand);
                URL = HandlerSettings.ApiUrl + "/restsdk/webapi/telephony/startlistenforevents";
                results = (GTBaseResponse)JsonConvert.DeserializeObject<GTBaseResponse>(this.PostRequest(URL, json, SessionToken).Result);
                _logger.DebugFormat("ErrorCode: {0} ErrorDetail: {1}", results.errorCode, results.errorDetails);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            // Returned in every case except an exception before the Guid line, so a non-empty id
            // does not by itself mean the remote calls succeeded.
            return sessionId;
        }
        /// <summary>
        /// Mirror of HoldCall: it sends the same resource and uniqueCallId pair to the retrieve
        /// endpoint.
        /// </summary>
        internal void ResumeCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("Resuming current call");
                CallDto callDto = GetCallDtoFromSession(sessionId);
                if (callDto != null)
                {
                    GTEventDetail evt = callDto.CurrentCallReference as GTEventDetail;
                    if (evt != null)
                    {
                        GTRetrieveCommand command = new GTRetrieveCommand()
                        {
                            from = evt.resource,
                            uniqueCallId = evt.uniqueCallId
                        };
                        var json = JsonConvert.SerializeObject(command);
                        String URL = HandlerSettings.ApiUrl + "/restsdk/webapi/telephony/retrieve";
                        GTBaseResponse results = (GTBaseResponse)JsonConvert.DeserializeObject<GTBaseResponse>(this.PostRequest(URL, json, SessionToken).Result);
                        _logger.DebugFormat("ErrorCode: {0} ErrorDetail: {1}", results.errorCode, results.errorDetails);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
        /// <summary>
        /// Reverses RegisterExtension for one session: it stops event listening for the extension,
        /// then logs off. The session is not removed from MonitoredExtensions here.
        /// </summary>
        internal void StopMonitorOnDevice(string sessionId)
        {
            try
            {
                if (!String.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                {
                    ExtensionDto extensionDto = CallManager.MonitoredExtensions[sessionId];
                    if (extensionDto != null)
                    {
                        _logger.DebugFormat("Stop monitioring on extension id:{0}", extensionDto.Id);
                        GTStopListenForEventsCommand listenCommand = new GTStopListenForEventsCommand()
                        {
                            resource = extensionDto.Id
                        };
                        var json = JsonConvert.SerializeObject(listenCommand);
                        String URL = HandlerSettings.ApiUrl + "/restsdk/webapi/telephony/stoplistenforevents";
                        GTBaseResponse results = (GTBaseResponse)JsonConvert.DeserializeObject<GTBaseResponse>(this.PostRequest(URL, json, SessionToken).Result);
                        _logger.DebugFormat("ErrorCode: {0} ErrorDetail: {1}", results.errorCode, results.errorDetails);

                        // The logoff command carries only agentKey 0 and no extension, unlike the
                        // stop-listen command above.
                        GTLogoffCommand command = new GTLogoffCommand()
                        {
                            agentKey = 0
                        };
                        json = JsonConvert.SerializeObject(command);
                        URL = HandlerSettings.ApiUrl + "/restsdk/webapi/v2/telephony/logoff";
                        results = (GTBaseResponse)JsonConvert.DeserializeObject<GTBaseResponse>(this.PostRequest(URL, json, SessionToken).Result);
                        _logger.DebugFormat("ErrorCode: {0} ErrorDetail: {1}", results.errorCode, results.errorDetails);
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
        /// Runs StopMonitorOnDevice for each monitored session.
        /// </summary>
        internal void StopService()
        {
            try
            {
                _logger.DebugFormat("Stopping TAPI service");

                if (CallManager.MonitoredExtensions.Any())
                {
                    foreach (var sessionId in CallManager.MonitoredExtensions.Keys)
                    {
                        // StopMonitorOnDevice catches its own exceptions, so one failing device
                        // does not end the loop for the rest.
                        StopMonitorOnDevice(sessionId);
                    }
                }
                _logger.DebugFormat("Stopped TAPI service sucessfully!");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Picks the secondary reference when present, else the current one, and logs when it is
        /// not a GTEventDetail. No request is sent.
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
                        GTEventDetail evt = callDto.SecondaryCallReference as GTEventDetail;
                        if (evt == null)
                        {
                            _logger.ErrorFormat("TerminateCall: Failed to convert secondary call reference");
                        }
                    }
                    else
                    {
                        GTEventDetail evt = callDto.CurrentCallReference as GTEventDetail;
                        if (evt == null)
                        {
                            _logger.ErrorFormat("TerminateCall: Failed to convert current call reference");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // On any exception, the session's call is looked up again and removed from
                // CallManager.Calls.
                CallDto callDto = GetCallDtoFromSession(sessionId);
                if (callDto != null)
                {
                    CallManager.Calls.Remove(callDto);
                }
            }
        }

        /// <summary>
        /// Only validates the session and logs the requested status. No request is sent and no
        /// state changes.
        /// </summary>
        internal void SetAgentState(string sessionId, PhoneStatusEnum status)
        {
            try
            {
                if (!String.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                {
                    ExtensionDto extensionDto = CallManager.MonitoredExtensions[sessionId];
                    if (extensionDto != null)
                    {
                        _logger.DebugFormat("SetAgentState: Current status: {0} for extension id: :{1}", status.ToString(), extensionDto.Id);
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
        /// <summary>
        /// Forwards the sender and event type to OnEvent subscribers, and does nothing when there
        /// are none.
        /// </summary>
        internal void OnEventReceived(object obj, GTEVENTTYPE evt)
        {
            if (OnEvent != null)
            {
                OnEvent(obj, evt);
            }
        }
    }
}
