/*
 * Tracks which client session monitors which phone extension and turns ringing and hangup events
 * into call messages sent only to those sessions. RegisterPeer and UnregisterPeer keep the shared
 * static MonitoredExtensions dictionary (session id to extension) in step with event subscriptions
 * on AnywhereApiClient, and they rewrite the monitor file each time they run. ProcessNewCall and
 * ProcessCallHangup look the extension up by phone id and build a CallDto. The Publish methods
 * then send one event to each session that monitors an involved extension, addressing it through
 * the session id header. After a restart, StopMonitorOnDeviceFromFile reads the file back and
 * tells each listed session it was logged out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Core.Global;

using Dorneno.Kcs.SupportClasses.Phone;
using PhoneStatusEnum = Dorneno.Kcs.Core.Global.PhoneStatusEnum;

namespace Dorneno.Kcs.Phone.Anywhere365
{
    /// <summary>
    /// Manages the calls (inbound/outbound) within Kompas
    /// </summary>
    internal class CallManager
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(PhoneController));

        /// <summary>
        /// Passed as-is to every send in this class, so it has to be assigned before any event is
        /// processed.
        /// </summary>
        private static IBus _bus = null;
        /// <summary>
        /// Gets or sets the Rebus bus
        /// </summary>
        internal static IBus Bus
        {
            get { return _bus; }
            set { _bus = value; }
        }

        /// <summary>
        /// List of monitoring extensions, dictionary with session id and ExtensionDto title string key
        /// </summary>
        private static Dictionary<string, ExtensionDto> _monitoredExtensions = new Dictionary<string, ExtensionDto>();
        /// <summary>
        /// Keys are client session ids, and each session monitors one extension at a time.
        /// RegisterPeer stores the extension Id in its lowercased sip:id@domain form, together with
        /// the phone id returned by the subscription. The getter returns the live dictionary, so
        /// callers change the same shared state.
        /// </summary>
        internal static Dictionary<string, ExtensionDto> MonitoredExtensions
        {
            get
            {
                return _monitoredExtensions;
            }
        }

        #region Private eventhandlers

        /// <summary>
        /// Process the call ringing event for the monitoring extension
        /// </summary>
        /// <param name="extensionId"></param>
        /// <param name="callerId"></param>
        internal static void ProcessNewCall(string extensionId, string phoneId, string callerId)
        {
            _logger.Debug("[START]: Processing call ringing event");
            if (!string.IsNullOrEmpty(extensionId))
            {
                extensionId = extensionId.ToLowerInvariant();
                _logger.DebugFormat("Calling to extension id:{0}, phone id:{1},  caller id:{2}", extensionId, phoneId, callerId);

                // The extension is found by phoneId, not by extensionId. The phoneId must equal
                // the value SubscribeEvent returned at registration, compared case-sensitively.
                ExtensionDto ext = FindExtensionByPhoneId(phoneId);
                if (ext != null && !string.IsNullOrEmpty(ext.Id))
                {
                    // ext.Id, the registered SIP id, becomes the call's Id. The lowered
                    // extensionId goes into CreateCallDto's phoneId slot, so it becomes
                    // CallDto.PhoneId.
                    CallDto callDto = CreateCallDto(ext.Id, extensionId, callerId, CallStatusEnum.Ringing);
                    // The caller lookup runs before publishing, so the sent message already
                    // carries any database match.
                    ResolveCallerId(callDto);

                    PublishNewCall(callDto);
                }
                else
                    _logger.Debug("Extension id is not found in registered extension list");
            }
            else
                _logger.Debug("Extension id is empty");
            _logger.Debug("[END]: Processing call ringing event");
        }


        /// <summary>
        /// Process the call ending event for the monitoring extension
        /// </summary>
        /// <param name="extensionId"></param>
        /// <param name="callerId"></param>
        internal static void ProcessCallHangup(string extensionId, string phoneId, string callerId)
        {
            _logger.Debug("[START]: Processing call hangup event");
            if (!string.IsNullOrEmpty(extensionId))
            {
                extensionId = extensionId.ToLowerInvariant();
                _logger.DebugFormat("Hanging for extension id:{0}, phone id:{1},  caller id:{2}", extensionId, phoneId, callerId);

                ExtensionDto ext = FindExtensionByPhoneId(phoneId);
                if (ext != null && !string.IsNullOrEmpty(ext.Id))
                {
                    // Hangup builds a fresh CallDto with a new CallId and no caller lookup, so it
                    // relates to the ringing event only through Id and PhoneId.
                    CallDto callDto = CreateCallDto(ext.Id, extensionId, callerId, CallStatusEnum.Terminated);
                    PublishCallEnd(callDto);
                }
                else
                    _logger.Debug("Extension id is not found in registered extension list");
            }
            else
                _logger.Debug("Extension id is empty");
            _logger.Debug("[END]: Processing call hangup event");
        }

        /// <summary>
        /// Process the call established event for the monitoring extension
        /// </summary>
        /// <param name="message"></param>
        internal static void ProcessCallEstablished (Message message)
        {
            _logger.Debug("[START]:Processing call established event");
            if (!string.IsNullOrEmpty(message.SessionId))
            {
                // Only a session that still has a registered extension gets the Lined status; an
                // unknown session is ignored without logging.
                ExtensionDto extRegistered = FindExtensionBySessionId(message.SessionId);

                if (extRegistered != null)
                {
                    // GetAwaiter().GetResult() blocks until the send finishes and rethrows a
                    // failure directly rather than wrapped in an AggregateException.
                    PublishPhoneStatus(message, PhoneStatusEnum.Lined).GetAwaiter().GetResult();                    
                }
            }
            _logger.Debug("[END]:Processing call established event");
        }

        /// <summary>
        /// Sends necessary data to the obtained observer object using the publish function of observer
        /// </summary>
        /// <param name="callDto"></param>
        private async static Task PublishNewCall(CallDto callDto)
        {
            _logger.DebugFormat("Publishing new call with status:{0} and calltype:{1}", callDto.Status, callDto.CallType);

            //#12572 - Due to 500MB restriction of rabbitmq queue size,  publishing the call dto without call reference.
            object tempCallRef = callDto.CurrentCallReference;
            object tempSecondaryCallRef = callDto.SecondaryCallReference;
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;

            foreach (ExtensionDto ext in callDto.InvolvedExtensions)
            {
                // Keys are copied to a list because the loop awaits inside it, and the dictionary
                // may change during an await. TryGetValue then skips any key removed since the
                // copy was taken.
                foreach (string key in MonitoredExtensions.Keys.ToList())
                {
                    //publish the call status only to the client which is monitoring the in volved extensions
                    ExtensionDto monitored;
                    // Ids are matched ignoring case. A session gets one event for each involved
                    // extension it monitors, which with CreateCallDto's single entry means one
                    // event.
                    if (MonitoredExtensions.TryGetValue(key, out monitored) && string.Compare(monitored.Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // A new event is built for each matching session, but all of them share
                        // the same callDto object.
                        NewCallEvent newCall = new NewCallEvent { CallDto = callDto };
                        newCall.Handler = typeof(CallManager).Namespace;
                        
                        NewCallEvent callEvent = newCall;
                        callEvent.CallDto.Status = callDto.Status;

                        //sending the call to the respective session/client
                        await AldevikBus.Send(Bus, HubQueueName.PHONE, callEvent, GetHeaders(key));

                        _logger.DebugFormat("New call status message sent to client: {0} for {1}", key, callDto.Id);
                    }
                }
            }
            //#12572 - After publishing the call message without call reference,  updating the call dto with call reference
            callDto.CurrentCallReference = tempCallRef;
            callDto.SecondaryCallReference = tempSecondaryCallRef;
        }

        /// <summary>
        /// Sends necessary data to the obtained observer object using the publish function of observer
        /// </summary>
        /// <param name="callDto"></param>
        private async static Task PublishCallEnd(CallDto callDto)
        {
            _logger.DebugFormat("Publishing end call with status:{0} and calltype:{1}", callDto.Status, callDto.CallType);

            //#12572 - Due to 500MB restriction of rabbitmq queue size,  publishing the call dto without call reference.
            object tempCallRef = callDto.CurrentCallReference;
            object tempSecondaryCallRef = callDto.SecondaryCallReference;
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;

            foreach (ExtensionDto ext in callDto.InvolvedExtensions)
            {
                foreach (string key in MonitoredExtensions.Keys.ToList())
                {
                    //publish the call status only to the client which is monitoring the involved extensions
                    ExtensionDto monitored;
                    // Same key snapshot and case-insensitive match as PublishNewCall.
                    if (MonitoredExtensions.TryGetValue(key, out monitored) && string.Compare(monitored.Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        EndCallEvent endCall = new EndCallEvent { CallDto = callDto };
                        endCall.Handler = typeof(CallManager).Namespace;
                        
                        EndCallEvent callEvent = endCall;

                        //sending the call to the respective session/client
                        await AldevikBus.Send(Bus, HubQueueName.PHONE, callEvent, GetHeaders(key));

                        _logger.DebugFormat("End call status message sent to client: {0} for {1}", key, callDto.Id);
                    }
                }
            }
            //#12572 - After publishing the call message without call reference,  updating the call dto with call reference
            callDto.CurrentCallReference = tempCallRef;
            callDto.SecondaryCallReference = tempSecondaryCallRef;
        }

        /// <summary>
        /// Replies to the message's ReturnAddress rather than the PHONE queue, with the sender's
        /// session id as the correlation header; this method always reports Result = true.
        /// </summary>
        internal async static Task PublishPhoneStatus(Message message, PhoneStatusEnum phoneStatusEnum)
        {
            if (!string.IsNullOrEmpty(message.SessionId))
            {
                _logger.DebugFormat("Publishing phone status '{0}' for client {1}", phoneStatusEnum, message.SessionId);
                var msg = new UpdatePhoneStatusResponse { CurrentStatus = phoneStatusEnum, Result = true };
                await AldevikBus.Send(Bus, message.ReturnAddress, msg, GetHeaders(message.SessionId));
            }
            else
                _logger.Error("PublishPhoneStatus: SessionId is empty");
        }

        /// <summary>
        /// Register the observer for the monitoring extension
        /// </summary>
        /// <param name="observer"></param>
        /// <returns></returns>
        internal static bool RegisterPeer(BaseDto extensionToRegister, string sessionId, string userName)
        {
            bool result = false;

            try
            {
                if (extensionToRegister != null && !string.IsNullOrEmpty(extensionToRegister.Id))
                {
                    // Rewrites the caller's own object: an Id of "Ab12" with DomainName "d"
                    // becomes "sip:ab12@d". This form is stored in MonitoredExtensions and used by
                    // the later lookups.
                    extensionToRegister.Id = "sip:" + extensionToRegister.Id.ToLowerInvariant() + "@" + HandlerSettings.DomainName.ToString();

                    ExtensionDto dto = new ExtensionDto() { Id = extensionToRegister.Id };

                    //Added to monotor a device at a time to resolve CLI registration failed issue
                    RemoveDuplicateExtension(dto.Id);

                    _logger.DebugFormat("Registering extension id:{0} [username:{1} and client id:{2}]", dto.Id, userName, sessionId);

                    // The returned string becomes the extension's PhoneId, which ProcessNewCall
                    // and ProcessCallHangup match against. An empty result stores nothing and
                    // leaves the result false.
                    var registeredExtension = AnywhereApiClient.SubscribeEvent(extensionToRegister.Id);

                    if (!string.IsNullOrEmpty(registeredExtension))
                    {
                        dto.PhoneId = registeredExtension;

                        // When a session switches devices, its old subscription is cancelled
                        // before its entry is replaced.
                        if (MonitoredExtensions.Keys.Contains(sessionId))
                        {
                            AnywhereApiClient.UnsubscribeEvent(MonitoredExtensions[sessionId].PhoneId);
                            MonitoredExtensions[sessionId] = dto;
                        }
                        else
                        {
                            MonitoredExtensions.Add(sessionId, dto);
                        }
                        result = true;
                    }

                    // The log and the monitor file are refreshed even when the subscription
                    // failed.
                    LogRegisteredExtensionList();
                    WriteMonitorExtension();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the API client, is logged and returns false.
                // Entries already removed by RemoveDuplicateExtension stay removed.
                _logger.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Un-registers/Removes the observer for the monitoring extension
        /// </summary>
        /// <param name="extensionToUnregister"></param>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        internal static bool UnregisterPeer(BaseDto extensionToUnregister, string sessionId)
        {
            bool result = false;
            // The extension argument only has to carry an Id. The entry removed is the one for
            // sessionId, and the result is true even when that session monitored nothing.
            if (extensionToUnregister != null && !string.IsNullOrEmpty(extensionToUnregister.Id))
            {
                result = true;
                _logger.DebugFormat("Unregistering extension id:{0} [session id:{1}]", extensionToUnregister.Id, sessionId);

                if (MonitoredExtensions.Keys.Contains(sessionId))
                {
                    AnywhereApiClient.UnsubscribeEvent(MonitoredExtensions[sessionId].PhoneId);
                    MonitoredExtensions.Remove(sessionId);
                }

                LogRegisteredExtensionList();
                WriteMonitorExtension();
            }
            return result;
        }

        /// <summary>
        /// Unregisters all extensions from the monitoring list
        /// </summary>
        internal static void UnregisterAllExtensions()
        {
            try
            {
                _logger.Debug("Unregistering all extension(s)");
                foreach (KeyValuePair<string, ExtensionDto> item in MonitoredExtensions)
                {
                    // Entries without an Id are not unsubscribed, but Clear below still removes
                    // them.
                    if (item.Value != null && !string.IsNullOrEmpty(item.Value.Id))
                    {
                        _logger.WarnFormat("Unregistering extension id: {0} ", item.Value.Id);

                        AnywhereApiClient.UnsubscribeEvent(item.Value.PhoneId);
                    }
                }
                // The monitor file is not rewritten here, so it still lists the cleared sessions.
                MonitoredExtensions.Clear();

                _logger.Debug("Unregistered all extension(s) successfully!");
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
            }
        }

        /// <summary>    
        /// Logs the registered extension list for monitoring  
        /// </summary>        
        private static void LogRegisteredExtensionList()
        {
            try
            {
                if (MonitoredExtensions.Any())
                {
                    foreach (KeyValuePair<string, ExtensionDto> item in MonitoredExtensions)
                    {
                        _logger.DebugFormat("#Client id:{0} for extension id:{1}", item.Key, item.Value.Id);
                    }
                }
                else
                    _logger.Info("No extension(s) registered.");
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Removes duplicate extension
        /// </summary>
        /// <param name="extensionId"></param>
        internal static void RemoveDuplicateExtension(string extensionId)
        {
            // Matching keys are collected first because removing from a Dictionary while
            // enumerating its Keys throws InvalidOperationException.
            List<string> removeList = new List<string>();
            if (MonitoredExtensions != null && MonitoredExtensions.Count > 0)
            {
                foreach (string key in MonitoredExtensions.Keys)
                {
                    // The comparison ignores case, so "SIP:AB12@D" and "sip:ab12@d" count as the
                    // same extension.
                    if (string.Compare(MonitoredExtensions[key].Id, extensionId, StringComparison.OrdinalIgnoreCase) == 0)
                        removeList.Add(key);
                }

                foreach (var item in removeList)
                {
                    if (MonitoredExtensions.Keys.Contains(item))
                    {
                        _logger.DebugFormat("Removing previous moniting device client id:{0}, extension id:{1}", item, MonitoredExtensions[item].Id);
                        AnywhereApiClient.UnsubscribeEvent(MonitoredExtensions[item].PhoneId);
                        MonitoredExtensions.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Finds a extension with the extension id
        /// </summary>
        /// <param name="extensionId"></param>
        /// <returns></returns>
        internal static ExtensionDto FindExtensionById(string extensionId)
        {
            ExtensionDto result = null;

            //here we use a FirstOrDefault to avoid sending a call by mistake
            if (!string.IsNullOrEmpty(extensionId))
                result = MonitoredExtensions.Values.FirstOrDefault(ext => ext.Id == extensionId);

            return result;
        }

        internal static ExtensionDto FindExtensionByPhoneId(string phoneId)
        {
            ExtensionDto result = null;

            if (!string.IsNullOrEmpty(phoneId))
                result = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == phoneId);

            return result;
        }

        internal static ExtensionDto FindExtensionBySessionId(string sessionId)
        {
            ExtensionDto result = null;

            // ContainsKey is checked first, so an unknown session yields null instead of throwing
            // KeyNotFoundException.
            if (!string.IsNullOrEmpty(sessionId)  && MonitoredExtensions.ContainsKey(sessionId))
                result = MonitoredExtensions[sessionId];

            return result;
        }

        #endregion

        #region Helper methods
        /// <summary>
        /// Resolves the callers id from the call dto
        /// </summary>
        /// <param name="callDto"></param>
        private static void ResolveCallerId(CallDto callDto)
        {
            // start off by assuming the caller id is anonymous.  if any of the following
            // calls work, it will set Anonymous to false
            callDto.CallerId.Anonymous = true;
            try
            {
                // CreateCallDto always sets callDto.CallerId, so only the lookup can fail. On an
                // exception or when nothing matches, the caller stays Anonymous and CallerDetails
                // is not touched.
                CallerId callerId = GetCallerId(callDto.CallerId.Id);

                if (callerId != null)
                {
                    callDto.CallerId.Anonymous = false;
                    callDto.CallerId.CallerDetails = new List<CallerInfoDto>();

                    // A single detail entry is added, copied from the first database match.
                    CallerInfoDto callerDetails = new CallerInfoDto();
                    callerDetails.ObjectId = callerId.ObjectId;
                    callerDetails.ObjectType = callerId.ObjectType;
                    callerDetails.ObjectSource = callerId.ObjectSource;
                    callerDetails.PhoneNumber = callerId.PhoneNumber;

                    callDto.CallerId.CallerDetails.Add(callerDetails);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Exception in ResolveCallerId: " + ex.Message + " & stacktrace: " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Returns the caller id associated with a call
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <returns></returns>
        private static CallerId GetCallerId(string phoneNumber)
        {
            CallerId callerId = null;

            if (!string.IsNullOrEmpty(phoneNumber))
            {
                // The number is normalised by PhoneNumberParser before the lookup, while the raw
                // input is kept for the returned object.
                string parsedPhoneNumber = PhoneNumberParser.ParseNumber(phoneNumber);

                using (PersistenceManager pm = new PersistenceManager())
                using (Dorneno.Kcs.Core.Interfaces.Repository.IPersistenceManager manager = pm.CdrPersistenceManager())
                {
                    // Both sides are upper-cased, so the letter case of stored numbers does not
                    // affect the match.
                    NHibernate.IQuery query = manager.Session.CreateQuery("select cid from Dorneno.Kcs.Phone.Entities.CallerId cid where upper(cid.PhoneNumber)=:PhoneNumber");
                    query.SetTimeout(-1);
                    query.SetParameter("PhoneNumber", parsedPhoneNumber.ToUpperInvariant());
                    IList<CallerId> callerIdList = query.List<CallerId>();
                    if (callerIdList != null && callerIdList.Count > 0)
                    {
                        // Only the first row is used when several callers share the number, and
                        // the query sets no order.
                        callerId = callerIdList[0];
                        callerId.PhoneNumber = phoneNumber; // Because the Id can be picked up from the database
                    }
                }
            }

            return callerId;
        }

        /// <summary>
        /// Creates a call dto from the received event
        /// </summary>
        /// <param name="extensionId"></param>
        /// <param name="callerId"></param>
        /// <param name="callStatus"></param>
        /// <returns></returns>
        private static CallDto CreateCallDto(string extensionId, string phoneId, string callerId, CallStatusEnum callStatus)
        {
            // Each call gets a new GUID as its CallId, so every event produces a distinct CallId,
            // even for the same phone call.
            CallDto dto = new CallDto
            {
                Id = extensionId,
                CallId = Guid.NewGuid().ToString(),
                PhoneId = phoneId,
                CallerId = new CallerIdDto()
                {
                    Id = callerId,
                    Resolved = false
                }
            };

            // RawCallerId keeps the number as received, before any resolution.
            dto.CallerId.RawCallerId = dto.CallerId.Id;

            dto.Aliases = new List<string>();
            dto.StartDateTime = DateTime.Now;


            // The single involved extension carries the registered Id, which the Publish methods
            // use to find the sessions to notify.
            dto.InvolvedExtensions = new List<ExtensionDto>();
            ExtensionDto callerExtension = new ExtensionDto
            {
                Id = dto.Id,
                PhoneId = phoneId
            };
            dto.InvolvedExtensions.Add(callerExtension);

            dto.Status = callStatus;

            _logger.DebugFormat("Creating new callDto using extension id: {0}, callstatus: {1}", extensionId, callStatus);

            return dto;
        }

        /// <summary>
        /// Sets the Rebus correlation-id header to the session id; every send in this class
        /// addresses its client session this way.
        /// </summary>
        private static Dictionary<string, string> GetHeaders(string sessionId)
        {
            return new Dictionary<string, string>
                       {
                           { "rbs2-corr-id", sessionId }
                       };
        }
        #endregion

        #region Anywhere365 related functions
        internal static void WriteMonitorExtension()
        {
            try
            {
                string monitorExt = string.Empty;
                if (MonitoredExtensions.Count > 0)
                {
                    foreach (KeyValuePair<string, ExtensionDto> item in MonitoredExtensions)
                    {
                        // Each entry becomes one line: session "s1" with Id "sip:ab12@d" and
                        // PhoneId "p7" gives "s1;sip:ab12@d;p7;" followed by a newline.
                        monitorExt += item.Key + ";" + item.Value.Id + ";" + item.Value.PhoneId + ";" + Environment.NewLine;
                    }
                }
                // An empty dictionary writes an empty string, which clears the file.
                PhoneHelper.WriteMonitorExtension(monitorExt);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Used after a restart: each session listed in the file is told it was logged out, then
        /// the file is emptied so the notices are not sent again; it is kept when a send fails.
        /// </summary>
        internal static void StopMonitorOnDeviceFromFile()
        {
            _logger.Debug("StopMonitorOnDeviceFromFile");
            string monitorExt = PhoneHelper.GetMonitorExtensionFromFile();
            bool sendFailed = false;
            if (!string.IsNullOrEmpty(monitorExt))
            {
                // Where Environment.NewLine is "\r\n", splitting on '\n' leaves a trailing '\r'.
                // It falls after the last ';', so the session id in the first field is unaffected.
                string[] arrContent = monitorExt.Split('\n');
                if (arrContent != null && arrContent.Length > 0)
                {
                    foreach (var content in arrContent)
                    {
                        var arrProp = content.Split(';');

                        // A line such as "s1;sip:ab12@d;p7;" splits into four parts. The empty
                        // tail after the final newline splits into one part and is skipped.
                        if (arrProp.Length >= 3)
                        {
                            try
                            {
                                // Only the session id field is used; the stored extension and
                                // phone ids are not read.
                                UnregisterDeviceDueToRestart(arrProp[0]);
                            }
                            catch (Exception ex)
                            {
                                // The file is kept, so the notices are sent again at the next start.
                                _logger.Error(ex);
                                sendFailed = true;
                            }
                        }
                    }
                }
            }
            // A single failure keeps the whole file, so sessions that were already notified are
            // told again at the next start.
            if (!sendFailed)
                PhoneHelper.WriteMonitorExtension("");
        }

        internal static void UnregisterDeviceDueToRestart(string clientId)
        {
            _logger.DebugFormat("Unregistered device from client {0}", clientId);
            var msg = new UnregisterPeerResponse {  LogoutBySystem = true, Success = true };
            // Blocking on the send lets a failure reach StopMonitorOnDeviceFromFile as an
            // exception, which then keeps the file.
            AldevikBus.Send(Bus, HubQueueName.PHONE, msg, GetHeaders(clientId)).GetAwaiter().GetResult();
        }
        #endregion
    }
}
