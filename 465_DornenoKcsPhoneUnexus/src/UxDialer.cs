/*
 * Drives a phone server's REST interface for the extensions monitored in CallManager: login and
 * logout, dialing, answering, holding, unholding, hanging up, consultation and transfers. Most
 * operations take a session id, look up its ExtensionDto in CallManager.MonitoredExtensions and
 * its CallDto through CallManager.FindCall, build the URL from HandlerSettings.ApiUrl plus an
 * APIPath template, and block on PostRequest until the reply arrives. Warm and cold transfers
 * share state across calls: pending transfer details go into CallManager.ExtensionTransfer under
 * the extension Id, and the call's current and secondary references decide which path Transfer
 * takes. Init registers the event callback with a PUT, and OnEventReceived passes incoming call
 * status events on to OnEvent subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Phone.Dtos;
using Newtonsoft.Json;
using Dorneno.Kcs.Phone.Unexus;
using log4net;

namespace Dorneno.Kcs.Phone.Unexus
{
    internal class UxDialer
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(UxDialer));
        /// <summary>
        /// Raised only by OnEventReceived; nothing happens when no handler is attached.
        /// </summary>
        internal event UxEventHandler OnEvent;

        #region Public events we pass to Core

        /// <summary>
        /// Registers the webhook by a PUT with an empty body. An empty reply body counts as success
        /// and any non-empty body as failure. Exceptions are logged and not rethrown, so the void
        /// result gives callers no outcome.
        /// </summary>
        internal void Init()
        {
            try
            {
                _logger.Debug("Initializing UxDialer");
                // WebHookUniqueId fills the path segment and WebHookUrl the url query parameter,
                // both inserted as given; ApiUrl has no trailing slash, so the template's leading
                // '/' joins the two parts.
                string fullUrl = HandlerSettings.ApiUrl + string.Format(APIPath.GENERIC_EVENT_CALLBACK, HandlerSettings.WebHookUniqueId, HandlerSettings.WebHookUrl);
                _logger.DebugFormat("Webhook: {0}", fullUrl);

                // .Result blocks this thread until PutRequest finishes.
                string respBody = PutRequest(fullUrl).Result;
                if (string.IsNullOrEmpty(respBody))
                {
                    _logger.Debug("Initialized UxDialer service sucessfully!");
                }
                else
                {
                       _logger.Error("Failed to initialize UxDialer service");
                }              
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }


        /// <summary>
        /// Logs the extension in as an available agent. Returns true only when the reply
        /// deserializes and its Action is exactly "Logon" (ordinal, case-sensitive); any other
        /// reply or any exception returns false.
        /// </summary>
        internal bool Login(ExtensionDto extension)
        {
            bool res = false;

            try
            {
                _logger.DebugFormat("Initializing line for {0}", extension.Id);

                // Reference carries the same WebHookUniqueId that Init put in the callback path.
                // Device comes from GetDevice and is empty for device types it does not map.
                string reqBody =  JsonConvert.SerializeObject(new UxLoginRequest()
                {
                    User = extension.Id,
                    Device = GetDevice(extension),
                    ClientType = "7",
                    Agent = true,
                    Status = UserStatus.Available,
                    Reference = HandlerSettings.WebHookUniqueId
                });

                _logger.DebugFormat("Login request: {0}", reqBody);
                string fullUrl = HandlerSettings.ApiUrl + string.Format(APIPath.USER_LOGIN, extension.Id);

                // Login has no session id, so an empty one is passed.
                string respBody = PostRequest(fullUrl, reqBody, "").Result;

                _logger.DebugFormat("Login response: {0}", respBody);

                //Parse response
                var unexusResponse = JsonConvert.DeserializeObject<UxLoginResponse>(respBody);

                // The null check covers a reply that deserializes to nothing; any Action other
                // than "Logon" counts as a failed login.
                if (unexusResponse != null && unexusResponse.Action == "Logon")
                {
                    _logger.DebugFormat("Initialized line successfully for {0}", extension.Id);
                    res = true;
                }
                else
                {
                    _logger.DebugFormat("Failed to initialize line for {0}", extension.Id);
                }
               
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }

           return res;

        }


        /// <summary>
        /// Logs the session's extension out on the server. Nothing is sent when the session id is
        /// empty or not in CallManager.MonitoredExtensions, and the entry is not removed from that
        /// dictionary here. Success is only logged, judged by a non-empty Action in the reply.
        /// </summary>
        internal void Unregister(string sessionId)
        {
            try
            {     
                if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                {
                    ExtensionDto extension = null;
                    extension = CallManager.MonitoredExtensions[sessionId];

                    if(extension != null)
                    {
                        _logger.DebugFormat("Unregistering login id:{0}", extension.Id);

                        // IgnoreLastInGroup is always true, and ClientType matches the "7" used at
                        // login.
                        string reqBody = JsonConvert.SerializeObject(new UxLogoutRequest()
                        {
                            User = extension.Id,
                            ClientType = "7",
                            IgnoreLastInGroup = true
                        });

                        _logger.DebugFormat("Logout request: {0}", reqBody);
                        string fullUrl = HandlerSettings.ApiUrl + string.Format(APIPath.USER_LOGOUT, extension.Id);
                        string respBody = PostRequest(fullUrl, reqBody, sessionId).Result;

                        //Parse response
                        var resp = JsonConvert.DeserializeObject<UxLogoutResponse>(respBody);

                        if (resp != null && !string.IsNullOrEmpty(resp.Action))
                        {
                            _logger.DebugFormat("Unregistered line successfully for {0}", extension.Id);
                        }
                        else
                        {
                            _logger.DebugFormat("Failed to unregister line successfully for {0}", extension.Id);
                        } 
                    }

                }
                else
                {
                    _logger.DebugFormat("Unregister: Either SessionId is empty or not registered");
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }


        /// <summary>
        /// Posts an answer for the session's call only when its CurrentCallReference holds a
        /// UxExtensionCallStatus; otherwise the request is skipped without a log entry.
        /// </summary>
        internal void Answer(string sessionId)
        {
            try
            {
                _logger.Debug("Answering incoming call");
                var call = GetCallDto(sessionId);

                if (call != null && call.CurrentCallReference != null && call.CurrentCallReference is UxExtensionCallStatus)
                {

                    string fullUrl = HandlerSettings.ApiUrl + string.Format(APIPath.CIT_ANSWER, call.Id);
                    _logger.DebugFormat("Answer request: {0}", fullUrl);
                    PostRequest(fullUrl, "", sessionId).Wait();

                    _logger.Debug("Answered incoming call");
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }


        /// <summary>
        /// Acts only while the call has a secondary (consultation) reference; without one, nothing
        /// is sent and no state changes.
        /// </summary>
        internal void Cancel(string sessionId)
        {
            try
            {
                _logger.DebugFormat("Cancelling call");
                var call = GetCallDto(sessionId);

                // Query is compared with the enum names, so only the exact strings "Busy" or
                // "Fail" produced by EventCause.ToString skip the request.
                if (call != null && call.SecondaryCallReference != null)
                {
                    //Check the status of the secondary call
                    if (call.Query == Phone.Unexus.EventCause.Busy.ToString() || call.Query == Phone.Unexus.EventCause.Fail.ToString())
                    {
                        _logger.Debug("Ignore cancel call due to failed or busy status");
                        // With Query cleared, a second Cancel on the same call takes the other
                        // branch and sends the clear request.
                        call.Query = "";
                    }
                    else
                    {
                        var extension = CallManager.MonitoredExtensions[sessionId];
                        // Status and Query are set before the POST, so they stay changed even if
                        // the request throws and is only logged.
                        call.Status = CallStatusEnum.ON_HOLD;
                        call.Query = "TAKEBACK";

                        string fullUrl = HandlerSettings.ApiUrl + string.Format(APIPath.CIT_HANGUP, call.Id);
                        _logger.DebugFormat("Cancel request: {0}", fullUrl);
                        PostRequest(fullUrl, "", sessionId).Wait();
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }


        /// <summary>
        /// Chooses the transfer kind from the call's references. With both a current and a
        /// secondary reference, a consultation leg exists and WarmTransferEnd completes it; with
        /// either one missing, the call goes to ColdTransfer. Nothing happens when the session has
        /// no call.
        /// </summary>
        internal void Transfer(string sessionId, string number)
        {
            try
            {
                _logger.DebugFormat("transferring call on number:{0}", number);

                var callDto = GetCallDto(sessionId);

                if(callDto != null)
                {
                    if (callDto.CurrentCallReference != null && callDto.SecondaryCallReference != null)
                    {
                        WarmTransferEnd(callDto, sessionId, number);
                    }
                    else
                    {
                        ColdTransfer(callDto, number, sessionId);
                    }
                }                             
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }


        /// <summary>
        /// Blind-transfers the call to number. When the call is ON_HOLD, it only records a pending
        /// cold transfer in CallManager.ExtensionTransfer and unholds the call, sending no transfer
        /// request. When the call is active with a current reference, any pending record is dropped
        /// and a blindtransfer request is sent at once through ConsultCall.
        /// </summary>
        private void ColdTransfer(CallDto callDto, string number, string sessionId)
        {
            try
            {
                _logger.DebugFormat("Cold transferring call on number:{0}", number);

                // Transfer reaches here only with a call found through this session, so the
                // session is in MonitoredExtensions.
                var extensionDto = CallManager.MonitoredExtensions[sessionId];

                if (callDto != null)
                {
                    //If the current call is on hold then proceed with the cold transfer based on the current and secondary call reference

                    if (callDto.Status == CallStatusEnum.ON_HOLD)
                    {
                        _logger.Info(">>Current call is on HOLD before doing cold transfer....");
                        // An existing record for the extension is updated in place rather than
                        // replaced, so fields not set here, such as IsHoldStateBeforeConsultation,
                        // keep their earlier value.
                        if (CallManager.ExtensionTransfer.ContainsKey(extensionDto.Id))
                        {
                            CallManager.ExtensionTransfer[extensionDto.Id].IsConsultation = true;
                            CallManager.ExtensionTransfer[extensionDto.Id].IsColdTransfer = true;
                            CallManager.ExtensionTransfer[extensionDto.Id].Number = number;
                            CallManager.ExtensionTransfer[extensionDto.Id].CallType = callDto.CallType;

                        }
                        else { CallManager.ExtensionTransfer.Add(extensionDto.Id, new TransfercallManager() { IsConsultation = true, IsColdTransfer = true, Number = number, CallType = callDto.CallType }); }

                        //to switch to active call
                        Unhold(sessionId);

                    }
                    else
                    {
                        _logger.Info("Doing ColdTransfer");

                        if (callDto.CurrentCallReference != null)
                        {
                            if (CallManager.ExtensionTransfer.ContainsKey(extensionDto.Id))
                            {
                                // A pending record from an earlier request on this extension is
                                // discarded before the immediate transfer.
                                CallManager.ExtensionTransfer.Remove(extensionDto.Id);
                            }

                            // With transferImmediately set to true, ConsultCall posts to the
                            // blindtransfer path and also marks the call as CONSULT and OUTGOING.
                            ConsultCall(callDto, number, string.Empty, true);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }


        /// <summary>
        /// Starts a consultation call to number as the first step of a warm transfer. It needs a
        /// current call reference. It records a pending warm transfer in
        /// CallManager.ExtensionTransfer, noting in IsHoldStateBeforeConsultation whether the call
        /// was ON_HOLD, and places the consult call only if no secondary reference exists yet.
        /// </summary>
        internal void WarmTransfer(string sessionId, string number)
        {
            try
            {
                _logger.DebugFormat("Warm transferring call on number:{0}", number);
                var callDto = GetCallDto(sessionId);

                if (callDto != null && callDto.CurrentCallReference != null) { _logger.Debug(callDto.Id + ": CurrentCallReference != null"); }
                if (callDto != null && callDto.SecondaryCallReference != null) { _logger.Debug(callDto.Id + " SecondaryCallReference != null"); }

                if (callDto != null && callDto.CurrentCallReference != null)
                {
                    var primaryCallReference = callDto.CurrentCallReference;

                    if (primaryCallReference != null)
                    {
                        var extensionDto = CallManager.MonitoredExtensions[sessionId];

                        _logger.DebugFormat("primary call type : {0}", callDto.CallType);

                        if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                        {
                            if (extensionDto != null)
                            {

                                _logger.Info(">>Current call is on HOLD before doing warm transfer....");


                                // The two branches differ only in IsHoldStateBeforeConsultation,
                                // which records whether the primary call was held when the
                                // consultation began.
                                if (callDto.Status == CallStatusEnum.ON_HOLD)
                                {
                                    _logger.Debug("Status is on hold and storing the status");

                                    if (CallManager.ExtensionTransfer.ContainsKey(extensionDto.Id))
                                    {
                                        CallManager.ExtensionTransfer[extensionDto.Id].IsConsultation = true;
                                        CallManager.ExtensionTransfer[extensionDto.Id].IsColdTransfer = false;
                                        CallManager.ExtensionTransfer[extensionDto.Id].Number = number;
                                        CallManager.ExtensionTransfer[extensionDto.Id].IsHoldStateBeforeConsultation = true;
                                        CallManager.ExtensionTransfer[extensionDto.Id].CallType = callDto.CallType;
                                    }
                                    else { CallManager.ExtensionTransfer.Add(extensionDto.Id, new TransfercallManager() { IsConsultation = true, IsColdTransfer = false, Number = number, IsHoldStateBeforeConsultation = true, CallType = callDto.CallType }); }

                                }
                                else
                                {
                                    _logger.Debug("Status is on active and storing the status");

                                    if (CallManager.ExtensionTransfer.ContainsKey(extensionDto.Id))
                                    {
                                        CallManager.ExtensionTransfer[extensionDto.Id].IsConsultation = true;
                                        CallManager.ExtensionTransfer[extensionDto.Id].IsColdTransfer = false;
                                        CallManager.ExtensionTransfer[extensionDto.Id].Number = number;
                                        CallManager.ExtensionTransfer[extensionDto.Id].IsHoldStateBeforeConsultation = false;
                                        CallManager.ExtensionTransfer[extensionDto.Id].CallType = callDto.CallType;
                                    }
                                    else { CallManager.ExtensionTransfer.Add(extensionDto.Id, new TransfercallManager() { IsConsultation = true, IsColdTransfer = false, Number = number, IsHoldStateBeforeConsultation = false, CallType = callDto.CallType }); }

                                }
                            }
                            else
                            {
                                _logger.Error("SetAgentState: ExtensionDto is empty");
                            }
                        }


                        // If a secondary reference already exists, only the pending record is
                        // updated and no new consult call is placed.
                        if (callDto.SecondaryCallReference == null)
                        {
                            // The primary reference is copied into the secondary slot before the
                            // request, so a later Transfer call on this session sees both
                            // references set and takes the WarmTransferEnd path.
                            callDto.SecondaryCallReference = primaryCallReference;

                            //If we hit this then SecondaryCall hasnt been made yet, proceed to make the consult call
                            ConsultCall(callDto, number, sessionId, false);

                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        /// <summary>
        /// Marks the call as CONSULT and OUTGOING, then posts a dial body for number to the
        /// consultation path, or to the blindtransfer path when transferImmediately is true. It has
        /// no try/catch, so a request failure reaches the caller as an AggregateException from
        /// Wait; the callers in this class catch and log it.
        /// </summary>
        public void ConsultCall(CallDto callDto, string number, string sessionId, bool transferImmediately)
        {
  
            callDto.Status = CallStatusEnum.CONSULT;
            callDto.CallType = CallType.OUTGOING;

            // RestrictCLI is true for consultation and blind transfer, while DialNumber sends
            // false.
            string reqBody = JsonConvert.SerializeObject(new UxDialRequest()
            {
                Destination = number,
                ClientType = "None",
                RestrictCLI = true
            });

            string fullUrl = HandlerSettings.ApiUrl + string.Format(transferImmediately ? APIPath.CIT_BLINDTRANSFER : APIPath.CIT_CONSULT, callDto.Id);
            _logger.DebugFormat("consulation request: {0} Url {1}", reqBody, fullUrl);
            PostRequest(fullUrl, reqBody, sessionId).Wait();
        }


        /// <summary>
        /// Completes a warm transfer by posting to the transfer path for the call's Id after
        /// setting Query to "Transferring". It runs only when both the current and the consultation
        /// references are set.
        /// </summary>
        private void WarmTransferEnd(CallDto callDto, string sessionId, string number)
        {
            try
            {
                _logger.DebugFormat("Ending warm transferring call");
                if (callDto != null)
                {
                    var currentCallReference = callDto.CurrentCallReference;
                    var consultCallReference = callDto.SecondaryCallReference;

                    if (currentCallReference != null && consultCallReference != null)
                    {
                        // Query is set before the request, so it stays "Transferring" even when
                        // the POST fails.
                        callDto.Query = "Transferring";

                        string reqBody = JsonConvert.SerializeObject(new UxDialRequest()
                        {
                            Destination = number,
                            ClientType = "None",
                            RestrictCLI = true
                        });

                        string fullUrl = HandlerSettings.ApiUrl + string.Format(APIPath.CIT_TRANSFER, callDto.Id);
                        _logger.DebugFormat("blind transfer request: {0} Url {1}", reqBody, fullUrl);
                        PostRequest(fullUrl, "", sessionId).Wait();

                    }
                }

            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }


        /// <summary>
        /// Places a new outgoing call from the session's extension. An existing call for the
        /// extension is removed from CallManager.Calls, unless both its current and secondary
        /// references are set; in that case the dial is refused and only logged.
        /// </summary>
        internal void DialNumber(string sessionId, string number)
        {
            try
            {  
                
                if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                {
                    _logger.DebugFormat("Dialing new call, number: {0}", number);
                    ExtensionDto extension = CallManager.MonitoredExtensions[sessionId];

                    if(extension != null)
                    {
                        bool proceed = true;

                        //Get the call
                        CallDto call = CallManager.FindCall(extension.Id);

                        if (call != null)
                        {
                            // Both references set marks a call with a consultation leg, which this
                            // method leaves untouched.
                            if (call.CurrentCallReference != null && call.SecondaryCallReference != null)
                            {
                                proceed = false;
                                _logger.ErrorFormat("Ignored dial request for number:{0} due to current/secondary calls are in process", number);
                            }
                            else
                            {
                                CallManager.Calls.Remove(call);
                            }
                        }

                        if (proceed)
                        {
                            // The new CONNECTING call is added to CallManager.Calls before the
                            // request, so it stays there even if the POST throws and the error is
                            // only logged.
                            call = CallManager.CreateCallDto(extension.Id, extension.PhoneId, number, CallStatusEnum.CONNECTING);
                            call.CallType = CallType.OUTGOING;
                            CallManager.Calls.Add(call);

                            string reqBody = JsonConvert.SerializeObject(new UxDialRequest()
                            {
                                Destination = number,
                                ClientType = "None",
                                RestrictCLI = false
                            });

                            _logger.DebugFormat("Dial request: {0}", reqBody);
                            // The dial path takes the extension Id, while the other call
                            // operations use the call's Id.
                            string fullUrl = HandlerSettings.ApiUrl + string.Format(APIPath.CIT_DIAL, extension.Id);
                            PostRequest(fullUrl, reqBody, sessionId).Wait();

                            _logger.Debug("Dialed new call successfully");
                        }
                    }
                    else
                    {
                        _logger.DebugFormat("DialNumber: either SessionId is empty or not registered");
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }


        /// <summary>
        /// Posts a hold for the session's call; skipped when there is no call or no current call
        /// reference.
        /// </summary>
        internal void Hold(string sessionId)
        {
            try
            {
                _logger.DebugFormat("Holding current call");
                CallDto call = GetCallDto(sessionId);

                if (call != null && call.CurrentCallReference != null)
                {
                    string fullUrl = HandlerSettings.ApiUrl + string.Format(APIPath.CIT_HOLD, call.Id);
                    _logger.DebugFormat("Hold request: {0}", fullUrl);
                    PostRequest(fullUrl, "", sessionId).Wait();
                    _logger.Debug("Held current call");
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }


        /// <summary>
        /// Works like Hold but on the unhold path, with the same preconditions; ColdTransfer also
        /// calls it to take a held call off hold.
        /// </summary>
        internal void Unhold(string sessionId)
        {
            try
            {
                _logger.Debug("Resuming current call");
                CallDto call = GetCallDto(sessionId);

                if (call != null && call.CurrentCallReference != null)
                {
                    string fullUrl = HandlerSettings.ApiUrl + string.Format(APIPath.CIT_UNHOLD, call.Id);
                    _logger.DebugFormat("Unhold request: {0}", fullUrl);
                    PostRequest(fullUrl, "", sessionId).Wait();
                    _logger.Debug("Resumed current call");
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }


        /// <summary>
        /// Posts a clear for the session's call. Both branches send the same request; when a
        /// secondary reference is present, Query is set to "TAKEBACK" afterwards. The call is
        /// looked up outside the try so the catch can remove it from CallManager.Calls when the
        /// request fails; on success the call is left in place.
        /// </summary>
        internal void Hangup(string sessionId)
        {
            CallDto call = GetCallDto(sessionId);

            try
            {
                _logger.DebugFormat("Terminating current call");

                if (call != null)
                {
                    if (call.SecondaryCallReference != null)
                    {

                        string fullUrl = HandlerSettings.ApiUrl + string.Format(APIPath.CIT_HANGUP, call.Id);
                        _logger.DebugFormat("Hangup request: {0}", fullUrl);
                        PostRequest(fullUrl, "", sessionId).Wait();
                        _logger.Debug("Terminated current call");

                        // Set only after the request succeeds, since a failure jumps to the catch
                        // first.
                        call.Query = "TAKEBACK";
                    }
                    else
                    {
                        string fullUrl = HandlerSettings.ApiUrl + string.Format(APIPath.CIT_HANGUP, call.Id);
                        _logger.DebugFormat("Hangup request: {0}", fullUrl);
                        PostRequest(fullUrl, "", sessionId).Wait();
                        _logger.Debug("Terminated current call");

                    }
                }

            }
            catch (Exception e)
            {
                _logger.Error(e);
                if (call != null)
                {
                    CallManager.Calls.Remove(call);
                }
            }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// stop service
        /// </summary>
        internal void StopService()
        {
            try
            {
                _logger.DebugFormat("Stopping TAPI service");

                if (CallManager.MonitoredExtensions.Any())
                {
                    // Unregister catches and logs its own errors, so one failed logout does not
                    // stop the loop over the remaining sessions; the entries stay in
                    // MonitoredExtensions.
                    foreach (var sessionId in CallManager.MonitoredExtensions.Keys)
                    {
                        Unregister(sessionId);
                    }

                }

                _logger.DebugFormat("Stopped TAPI service sucessfully!");
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Only checks the session and logs the requested status; no request is sent and no state
        /// is changed.
        /// </summary>
        internal void SetAgentState(string sessionId, PhoneStatusEnum status)
        {
            try
            {
                if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions.ContainsKey(sessionId))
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
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        /// <summary>
        /// Passes a call status event to OnEvent subscribers; without subscribers the event is
        /// dropped.
        /// </summary>
        internal void OnEventReceived(UxExtensionCallStatus evt)
        {
            if (OnEvent != null)
            {
                OnEvent(evt);
            }
        }

        /// <summary>
        /// Returns null when the session id is empty or not monitored, when it maps to a null
        /// extension, or when CallManager.FindCall finds no call for the extension Id. Every caller
        /// in this class checks for null before using the result.
        /// </summary>
        private CallDto GetCallDto(string sessionId)
        {
            CallDto call = null;

            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                ExtensionDto extension = CallManager.MonitoredExtensions[sessionId];

                if(extension != null)
                {
                    call = CallManager.FindCall(extension.Id); 
                }
            }

            return call;
        }

        /// <summary>
        /// Returns the extension's PhoneId for a monitored session, or an empty string otherwise.
        /// </summary>
        private string GetToken(string sessionId)
        {
            string token = string.Empty;

            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                ExtensionDto extension = CallManager.MonitoredExtensions[sessionId];

                if (extension != null)
                {
                    token = extension.PhoneId;
                }
            }

            return token;
        }


        /// <summary>
        /// Maps the extension's numeric DeviceType to the device string sent at login. MSTeams
        /// gives "tel:teams", and User gives "tel:" plus DeviceValue, so a DeviceValue of 1234
        /// becomes "tel:1234". Any other type or a null extension gives an empty string.
        /// </summary>
        private string GetDevice(ExtensionDto extension)
        {
            string device = "";

            if (extension != null)
            {
                if (extension.DeviceType == (int)PhoneDeviceType.MSTeams)
                {
                    device = "tel:teams";
                }
                else if (extension.DeviceType == (int)PhoneDeviceType.User)
                {
                    device = "tel:" + extension.DeviceValue;
                }
            }

            return device;
        }


        /// <summary>
        /// Sends content as a UTF-8 JSON POST with the x-api-key header from settings, using a new
        /// HttpClient that is disposed after the reply. It returns the reply body whatever the HTTP
        /// status, so callers judge success only from the body. Exceptions are not caught here and
        /// reach the caller through the task.
        /// </summary>
        private async Task<string> PostRequest(string fullUrl, string content, string sessionId)
        {
            using (var http = new HttpClient())
            {
                http.DefaultRequestHeaders.Add("x-api-key", HandlerSettings.ApiKey);

                var reqContent = new StringContent(content, Encoding.UTF8, "application/json");

                var httpResp = await http.PostAsync(fullUrl, reqContent);

                var respBody = await httpResp.Content.ReadAsStringAsync();

                return respBody;
            }
        }

        /// <summary>
        /// Works like PostRequest but sends a PUT with an empty JSON body; any exception is logged
        /// and an empty string is returned.
        /// </summary>
        private async Task<string> PutRequest(string fullUrl)
        {
            string respBody = string.Empty;
            try
            {
                using (var http = new HttpClient())
                {
                    http.DefaultRequestHeaders.Add("x-api-key", HandlerSettings.ApiKey);

                    var reqContent = new StringContent("", Encoding.UTF8, "application/json");

                    var httpResp = await http.PutAsync(fullUrl, reqContent);

                    respBody = await httpResp.Content.ReadAsStringAsync();

                    return respBody;
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }

            return respBody;
        }


        /// <summary>
        /// Sends a DELETE with no body and the same header; exceptions are logged and an empty
        /// string is returned.
        /// </summary>
        private async Task<string> DeleteRequest(string fullUrl)
        {
            string respBody = string.Empty;
            try
            {
                using (var http = new HttpClient())
                {
                    http.DefaultRequestHeaders.Add("x-api-key", HandlerSettings.ApiKey);

                    var httpResp = await http.DeleteAsync(fullUrl);

                    respBody = await httpResp.Content.ReadAsStringAsync();

                    return respBody;
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }

            return respBody;
        }

        #endregion
    }
}
