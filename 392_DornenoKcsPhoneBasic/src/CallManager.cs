/*
 * Keeps a static in-memory map from client session id to the phone extension that session
 * monitors, and turns telephony events into bus messages for those sessions. Sessions register and
 * unregister through RegisterPeer and UnregisterPeer, which keep each extension bound to at most
 * one session. A ringing or hangup event is matched to a registered extension by agent id and
 * wrapped in a new CallDto. That DTO is sent once per matching session to the PHONE hub queue,
 * with the session id as correlation id. Ringing calls are first enriched with caller details from
 * the CDR database, and all sends use the Bus property as assigned from outside.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.SupportClasses.Phone;
using log4net;
using Rebus.Bus;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.Basic
{
    /// <remarks>this class is not thread safe</remarks>
    class CallManager
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PhoneController));

        /// <summary>
        /// Shared bus used by every send in this class; it is only assigned through the Bus
        /// property.
        /// </summary>
        static private IBus _bus;
        /// <summary>
        /// Keyed by client session id, with the extension that session monitors as the value. It is
        /// static and unlocked, so every caller reads and writes this one instance.
        /// </summary>
        static private Dictionary<string, ExtensionDto> _monitoredExtensions = new Dictionary<string, ExtensionDto>();

        internal static IBus Bus
        {
            get { return _bus; }
            set { _bus = value; }
        }


        /// <summary>
        /// Exposes the live dictionary itself, so callers can change the registrations directly.
        /// </summary>
        internal static Dictionary<string, ExtensionDto> MonitoredExtensions
        {
            get { return _monitoredExtensions; }
        }


        /// <summary>
        /// The agent id is lowercased before lookup, and FindExtensionById compares exactly, so
        /// only extensions registered with a lowercase id are found. Example: a registered "Ab12"
        /// does not match an incoming "AB12", which becomes "ab12".
        /// </summary>
        internal static void ProcessNewCall(string agentId, string callerId)
        {
            _logger.Debug("[START]: Processing call ringing event");
            if (!String.IsNullOrEmpty(agentId))
            {
                agentId = agentId.ToLowerInvariant();

                _logger.DebugFormat("Calling to agent id:{0}, caller id:{1}", agentId, callerId);

                ExtensionDto ext = FindExtensionById(agentId);
                if (ext != null && !string.IsNullOrEmpty(ext.Id))
                {
                    // ext.Id becomes both the call Id and the involved extension Id, while the
                    // lowercased agentId becomes PhoneId.
                    CallDto callDto = CreateCallDto(ext.Id, agentId, callerId, CallStatusEnum.Ringing);
                    ResolveCallerId(callDto);
                    // The task returned by PublishNewCall is not awaited here, so sends after its
                    // first await can finish after this method has returned.
                    PublishNewCall(callDto);
                }
                else
                {
                    _logger.Debug("Agent id is not found in registered extension list");
                }
            }
            else
            {
                _logger.Debug("Agent id is empty");
            }
            _logger.Debug("[END]: Processing call ringing event");
        }

        /// <summary>
        /// Unlike ringing, hangup skips caller-id resolution. The ended call carries only the raw
        /// caller id and a fresh CallId that differs from the one sent at ringing.
        /// </summary>
        internal static void ProcessCallHangup(string agentId, string callerId)
        {
            _logger.Debug("[START]: Processing call hangup event");
            if (!String.IsNullOrEmpty(agentId))
            {
                agentId = agentId.ToLowerInvariant();
                _logger.DebugFormat("Hanging for agent id:{0}, caller id:{1}", agentId, callerId);
                ExtensionDto ext = FindExtensionById(agentId);

                if (ext != null && !string.IsNullOrEmpty(ext.Id))
                {
                    PublishCallEnd(CreateCallDto(ext.Id, agentId, callerId, CallStatusEnum.Terminated));
                }
                else
                {
                    _logger.Debug("Agent id is not found in registered extension list");
                }
            }
            else
            {
                _logger.Debug("Agent id is empty");
            }
            _logger.Debug("[END]: Processing call hangup event");
        }

        /// <summary>
        /// Only sessions that are registered get a reply, and the PhoneReady status goes back to
        /// the message's return address.
        /// </summary>
        internal static void ProcessCallEstablished(Message message)
        {
            _logger.Debug("[START]:Processing call established event");
            String sessionId = message.SessionId;
            if (!String.IsNullOrEmpty(sessionId) && FindExtensionBySessionId(sessionId) != null)
            {
                // Blocks until the send completes; GetAwaiter().GetResult() rethrows a send
                // failure as its original exception rather than as an AggregateException.
                PublishPhoneStatus(message, PhoneStatusEnum.PhoneReady).GetAwaiter().GetResult();
            }
            _logger.Debug("[END]:Processing call established event");
        }

        /// <summary>
        /// For each involved extension, every session monitoring it (matched case-insensitively)
        /// gets its own NewCallEvent. With one involved extension and one registration, this is a
        /// single send.
        /// </summary>
        private static async Task PublishNewCall(CallDto callDto)
        {
            _logger.DebugFormat("Publishing new call with status:{0} and calltype:{1}", callDto.Status, callDto.CallType);
            var callTempReference = callDto.CurrentCallReference;
            var secTempReference = callDto.SecondaryCallReference;
            // Call references are cleared while the messages are sent, because each event holds
            // this same callDto object. They are put back afterwards, so the caller's object ends
            // as it began.
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;
            foreach (ExtensionDto ext in callDto.InvolvedExtensions)
            {
                foreach (string sessionId in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[sessionId].Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        NewCallEvent message = new NewCallEvent { CallDto = callDto, Handler = typeof(CallManager).Namespace };
                        message.CallDto.Status = callDto.Status;
                        // An empty caller id is replaced with a fixed placeholder text on the
                        // shared callDto; RawCallerId has already kept the original.
                        if (string.IsNullOrEmpty(message.CallDto.CallerId.Id)) message.CallDto.CallerId.Id = "Privé";

                        // The correlation id header carries the session id, so the event is tied
                        // to that client.
                        await AldevikBus.Send(Bus, HubQueueName.PHONE, message, GetHeaders(sessionId));
                        _logger.DebugFormat("New call status message sent to client: {0} for {1}", sessionId, callDto.Id);
                    }
                }
            }
            callDto.CurrentCallReference = callTempReference;
            callDto.SecondaryCallReference = secTempReference;
        }

        /// <summary>
        /// Mirrors PublishNewCall for EndCallEvent, but without the placeholder for an empty caller
        /// id.
        /// </summary>
        private static async Task PublishCallEnd(CallDto callDto)
        {
            _logger.DebugFormat("Publishing end call with status:{0} and calltype:{1}", callDto.Status, callDto.CallType);
            var callTempReference = callDto.CurrentCallReference;
            var secTempReference = callDto.SecondaryCallReference;
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;

            foreach (ExtensionDto ext in callDto.InvolvedExtensions)
            {
                foreach (String sessionId in MonitoredExtensions.Keys)
                {
                    if (String.Compare(MonitoredExtensions[sessionId].Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        var message = new EndCallEvent { CallDto = callDto, Handler = typeof(CallManager).Namespace };

                        await AldevikBus.Send(Bus, HubQueueName.PHONE, message, GetHeaders(sessionId));

                        _logger.DebugFormat("End call status message sent to client: {0} for {1}", sessionId, callDto.Id);
                    }
                }
            }
            callDto.CurrentCallReference = callTempReference;
            callDto.SecondaryCallReference = secTempReference;
        }

        /// <summary>
        /// Sends a successful UpdatePhoneStatusResponse with the given status straight to the
        /// requester's return address rather than the hub queue. An empty session id is only
        /// logged.
        /// </summary>
        internal static async Task PublishPhoneStatus(Message message, PhoneStatusEnum phoneStatusEnum)
        {
            if (!String.IsNullOrEmpty(message.SessionId))
            {
                _logger.DebugFormat("Publishing phone status '{0}' for client {1}", phoneStatusEnum, message.SessionId);
                var response = new UpdatePhoneStatusResponse();
                response.CurrentStatus = phoneStatusEnum;
                response.Result = true;

                await AldevikBus.Send(Bus, message.ReturnAddress, response, GetHeaders(message.SessionId));
            }
            else
            {
                _logger.Error("PublishPhoneStatus: SessionId is empty");
            }
        }

        /// <summary>
        /// Returns true only when the extension id and the session id are both non-empty and no
        /// exception occurred. Example: session A holds extension 100 and session B then registers
        /// 100, so A's entry is removed first and B maps to 100. With an empty session id the old
        /// binding is still removed, but nothing new is added.
        /// </summary>
        internal static bool RegisterPeer(BaseDto extensionToRegister, string sessionId, string userName)
        {
            bool ret = false;
            try
            {
                if (extensionToRegister != null && !string.IsNullOrEmpty(extensionToRegister.Id))
                {
                    // Only the Id is copied; no other field of the incoming DTO is kept.
                    ExtensionDto extensionDto = new ExtensionDto
                    {
                        Id = extensionToRegister.Id,
                    };

                    RemoveDuplicateExtension(extensionDto.Id);

                    _logger.DebugFormat("Registering agent id:{0} [username:{1} and client id:{2}]", extensionDto.Id, userName, sessionId);

                    if (!String.IsNullOrEmpty(sessionId))
                    {
                        // A session that registers again replaces its previous extension instead
                        // of adding a second entry.
                        if (_monitoredExtensions.Keys.Contains(sessionId))
                        {
                            _monitoredExtensions[sessionId] = extensionDto;
                        }
                        else
                        {
                            _monitoredExtensions.Add(sessionId, extensionDto);
                        }
                        ret = true;
                    }
                    LogRegisteredExtensionList();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Removal is by session id only. The extension id is checked for emptiness and logged but
        /// not compared with the stored entry, and the result is true even when the session was not
        /// registered.
        /// </summary>
        internal static bool UnregisterPeer(BaseDto extensionToUnregister, string sessionId)
        {
            bool ret = false;
            if (extensionToUnregister != null && !string.IsNullOrEmpty(extensionToUnregister.Id))
            {
                ret = true;
                _logger.DebugFormat("Unregistering agent id:{0} [session id:{1}]", extensionToUnregister.Id, sessionId);
                if (_monitoredExtensions.Keys.Contains(sessionId))
                {
                    _monitoredExtensions.Remove(sessionId);
                }
                LogRegisteredExtensionList();
            }
            return ret;
        }

        /// <summary>
        /// Writes the current registrations to the debug log. Errors here are swallowed, so they
        /// cannot fail a register or unregister.
        /// </summary>
        private static void LogRegisteredExtensionList()
        {
            try
            {
                if (_monitoredExtensions.Any())
                {
                    foreach (var monExt in _monitoredExtensions)
                    {
                        _logger.DebugFormat("#Client id:{0} for agent id:{1}", monExt.Key, monExt.Value.Id);
                    }
                }
                else
                {
                    _logger.Info("No agent(s) registered.");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Removes every session bound to the extension id, compared case-insensitively. Keys are
        /// collected first and removed in a second loop, because a Dictionary cannot be changed
        /// while its keys are being enumerated.
        /// </summary>
        internal static void RemoveDuplicateExtension(string extensionId)
        {
            var keysToBeRemoved = new List<string>();
            if (MonitoredExtensions != null && MonitoredExtensions.Count > 0)
            {
                foreach (string key in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[key].Id, extensionId, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        keysToBeRemoved.Add(key);
                    }
                }

                foreach (var keyToBeRemove in keysToBeRemoved)
                {
                    if (MonitoredExtensions.Keys.Contains(keyToBeRemove))
                    {
                        _logger.DebugFormat("Removing previous moniting device client id:{0}, extension id:{1}", keyToBeRemove, MonitoredExtensions[keyToBeRemove].Id);
                        MonitoredExtensions.Remove(keyToBeRemove);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first registration whose Id equals agentId exactly (case-sensitive). It
        /// returns null for a null or empty id or when nothing matches.
        /// </summary>
        internal static ExtensionDto FindExtensionById(string agentId)
        {
            ExtensionDto item = null;
            if (agentId != null && agentId.Length > 0)
            {
                item = MonitoredExtensions.Values.FirstOrDefault((ext) => ext.Id == agentId);
            }
            return item;
        }

        /// <summary>
        /// Direct lookup by session id; it returns null when the id is empty or not registered.
        /// </summary>
        internal static ExtensionDto FindExtensionBySessionId(string sessionId)
        {
            ExtensionDto item = null;
            if (!string.IsNullOrEmpty(sessionId) && MonitoredExtensions.ContainsKey(sessionId))
            {
                item = MonitoredExtensions[sessionId];
            }
            return item;
        }

        /// <summary>
        /// Marks the caller anonymous up front and clears that only when a database record is
        /// found. A miss or a lookup error therefore leaves the call anonymous with no
        /// CallerDetails, and errors are logged, not rethrown.
        /// </summary>
        static void ResolveCallerId(CallDto callDto)
        {
            callDto.CallerId.Anonymous = true;

            try
            {
                Entities.CallerId callerId = GetCallerId(callDto.CallerId.Id);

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
                _logger.Error("Exception in ResolveCallerId: " + ex.Message + " & stacktrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Normalises the number with PhoneNumberParser, then matches it case-insensitively by
        /// upper-casing both the stored column and the parameter. When several rows match, the
        /// first wins, and its PhoneNumber is replaced by the unparsed input so callers see the
        /// number as received. It returns null for an empty number or when nothing matches.
        /// </summary>
        static Entities.CallerId GetCallerId(string phoneNumber)
        {
            Entities.CallerId callerId = null;

            if (!string.IsNullOrEmpty(phoneNumber))
            {             
                // The callerID name that comes from Avaya is not parsed perfectly sometimes.
                var phoneNumberparsed = PhoneNumberParser.ParseNumber(phoneNumber);

                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = persistenceManager.CdrPersistenceManager())
                    {
                        var qry = pm.Session.CreateQuery($@"select cid from {typeof(Entities.CallerId).FullName} cid where upper(cid.{nameof(CallerId.PhoneNumber)})=:{nameof(CallerId.PhoneNumber)}");
                        // Setting Time Out to -1(infinite)
                        qry.SetTimeout(-1);
                        qry.SetParameter<string>(nameof(CallerId.PhoneNumber), phoneNumberparsed.ToUpperInvariant());
                        var callerList = qry.List<Entities.CallerId>();

                        if (callerList != null && callerList.Count > 0)
                        {
                            callerId = callerList[0];
                            callerId.PhoneNumber = phoneNumber;
                        }
                    }
                }
            }

            return callerId;
        }

        /// <summary>
        /// Builds a fresh DTO for one event. CallId is a new GUID each time, StartDateTime is local
        /// time, and InvolvedExtensions holds exactly one extension carrying the call Id and
        /// phoneId.
        /// </summary>
        static CallDto CreateCallDto(string agentId, string phoneId, string callerId, CallStatusEnum callStatus)
        {
            // Assign new call reference
            CallDto callDto = new CallDto
            {
                Id = agentId,
                CallId = Guid.NewGuid().ToString(),
                PhoneId = phoneId,
                CallerId = new CallerIdDto { Id = callerId, Resolved = false },
            };
            // RawCallerId keeps the caller id as received, before any later placeholder
            // replacement.
            callDto.CallerId.RawCallerId = callDto.CallerId.Id;
            callDto.Aliases = new List<string>();
            callDto.StartDateTime = DateTime.Now;

            callDto.InvolvedExtensions = new List<ExtensionDto>();
            ExtensionDto ext = new ExtensionDto { Id = callDto.Id, PhoneId = phoneId };
            callDto.InvolvedExtensions.Add(ext);
            callDto.Status = callStatus;

            _logger.DebugFormat("Creating new callDto using agent id: {0}, callstatus: {1}", agentId, callStatus);

            return callDto;
        }
        /// <summary>
        /// Creates a new header set for each send, with only the correlation id set to the session
        /// id.
        /// </summary>
        static Dictionary<string, string> GetHeaders(string sessionId)
        {
            var headers = new Dictionary<string, string>();
            headers.Add(Rebus.Messages.Headers.CorrelationId, sessionId);
            return headers;
        }
    }
}
