/*
 * Tracks phone calls in memory from XML events that an HTTP listener receives, and sends call
 * notifications over the bus to the client sessions that monitor the extensions involved. Each
 * event flows from httpServer_OnDataReceived through ParseMessage, which flattens the XML into a
 * key/value dictionary, to ProcessRequest, which picks a handler by event type. Handlers find or
 * create a CallDto keyed by the agent extension in the static calls list and start a Publish
 * method. RegisterPeer and UnregisterPeer maintain the static session-to-extension and
 * session-to-employee maps and rewrite the monitor file after each change. The constructor must
 * run before any static member is used, because it sets the static bus and logger; Run then starts
 * the listener and notifies the sessions still listed in the monitor file.
 */
namespace Dorneno.Kcs.Phone.Hps
{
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
    using Dorneno.Kcs.SupportClasses.HttpServer;
    using Dorneno.Kcs.SupportClasses.Phone;
    using log4net;
    using NHibernate;
    using Rebus;
    using Rebus.Bus;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Xml;

    /// <summary>
    /// Instances of this class are used to manage calls.
    /// </summary>
    public class CallManager
    {
        /// <summary>
        /// Log4net logger used for logging.
        /// </summary>
        private static ILog logger;

        /// <summary>
        /// List of all calls.
        /// </summary>
        private static List<CallDto> calls = new List<CallDto>();

        /// <summary>
        /// List of extensions that are registered as monitored.
        /// </summary>
        private static Dictionary<string, ExtensionDto> monitoredExtensions = new Dictionary<string, ExtensionDto>();

        /// <summary>
        /// List of names of user that registered extensions for monitoring.
        /// </summary>
        private static Dictionary<string, EmployeeDto> userNames = new Dictionary<string, EmployeeDto>();

        /// <summary>
        /// List of extensions that are busy.
        /// </summary>
        private static Dictionary<string, ExtensionDto> busyExtensions = new Dictionary<string, ExtensionDto>();

        /// <summary>
        /// The responsible thread
        /// </summary>
        private Thread thread;

        /// <summary>
        /// Backing field for AppSettings, created on first access.
        /// </summary>
        private static ApplicationSettings _AppSetting;

        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>The bus.</value>
        private static IBus Bus { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CallManager"/> class.
        /// </summary>
        /// <param name="bus">The bus to use for sending messages.</param>
        public CallManager(IBus bus)
        {
            // The bus is held in a static property, so every static member, including the publish
            // and unregister paths, uses the bus of the most recently constructed instance.
            CallManager.Bus = bus;
            // The static logger is assigned only here; static methods such as RegisterPeer and
            // StopMonitorOnDeviceFromFile log through it, so an instance must exist before they
            // are called.
            logger = LogManager.GetLogger(typeof(CallManager));
        }

        /// <summary>
        /// Gets the monitored extensions.
        /// </summary>
        /// <value>The monitored extensions.</value>
        public static Dictionary<string, ExtensionDto> MonitoredExtensions
        {
            // Returns the live dictionary, keyed by client session id, not a copy; changes made
            // through this property alter the state that every publish loop reads.
            get { return monitoredExtensions; }
        }

        /// <summary>
        /// Gets the busy extensions.
        /// </summary>
        /// <value>The busy extensions.</value>
        public static Dictionary<string, ExtensionDto> BusyExtensions
        {
            get { return busyExtensions; }
        }

        /// <summary>
        /// Gets the calls.
        /// </summary>
        /// <value>The calls.</value>
        public static List<CallDto> Calls
        {
            // The live list that FindCall searches; handlers add a call on ringing and remove it
            // on transfer, hangup, unregister or a new ringing for the same agent.
            get { return calls; }
        }

        /// <summary>
        /// Live map from client session id to the employee that registered that session's
        /// extension; GetHandlerIdByExtension reads handler ids from it.
        /// </summary>
        public static Dictionary<string, EmployeeDto> UserNames
        {
            get { return userNames; }
        }

        private static ApplicationSettings AppSettings
        {
            get
            {
                // Lazy creation; later reads reuse the same ApplicationSettings instance.
                if (_AppSetting == null)
                {
                    _AppSetting = new ApplicationSettings();
                }
                return _AppSetting;
            }
        }

        private static bool ApplyPrefixDigit
        {
            get
            {
                // True only when the setting equals "true" in any letter case; a missing or
                // different value gives false. The setting is read again on every access.
                return string.Compare(AppSettings.GetApplicationSetting("APPLYPREFIXDIGITFORPHONE"), "true", StringComparison.OrdinalIgnoreCase) == 0;
            }
        }

        private static string PrefixDigit
        {
            get
            {
                // Returns the setting as stored, with no trimming or default value.
                return AppSettings.GetApplicationSetting("PHONEPREFIXVALUE");
            }
        }

        /// <summary>
        /// Runs this instance.
        /// </summary>
        public void Run()
        {
            try
            {
                // The listener is started first; InitKcsHttpServer catches its own errors, so the
                // monitor-file step below still runs when the listener cannot start.
                this.InitKcsHttpServer();
                // Sends a system logout to every session listed in the monitor file and then
                // empties the file, so clients still recorded there are told they are no longer
                // monitored.
                StopMonitorOnDeviceFromFile();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Initializes the HTTP server that receives the call events.
        /// </summary>
        private void InitKcsHttpServer()
        {
            try
            {
                // A port of zero or below starts no listener; thread then stays null and Stop does
                // nothing.
                if (HandlerSettings.KcsHttpServerPortNumber > 0)
                {
                    BaseHttpServer httpServer = new KcsHttpServer(HandlerSettings.KcsHttpServerPortNumber);
                    httpServer.OnDataReceived += new EventHandler<KcsHttpServerEventArgs>(this.httpServer_OnDataReceived);
                    // Listen runs on its own thread so Run can return; received data reaches
                    // httpServer_OnDataReceived through the event subscribed above.
                    this.thread = new Thread(new ThreadStart(httpServer.Listen));
                    this.thread.Start();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Handle message
        /// </summary>
        /// <param name="message"></param>
        public void ParseMessage(string message)
        {
            logger.Debug(string.Format("Message received from Hps:{0}", message));
            // Null or empty payloads are ignored and ProcessRequest is not called.
            if (!string.IsNullOrEmpty(message))
            {
                // Removes a lowercase XML declaration before the text is uppercased; in uppercase
                // it would read as a reserved "<?XML" processing instruction that XmlDocument
                // rejects.
                message = Regex.Replace(message, "<\\?xml.*?\\?>", string.Empty);
                string eventType = string.Empty;
                Dictionary<string, string> param = new Dictionary<string, string>();
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the payload are not
                // fetched.
                xmlDocument.XmlResolver = null;
                // The whole payload, values included, is uppercased so element names match the
                // uppercase paths below and the type matches the uppercase case labels. Example:
                // "<root><type>Info - Ringing</type><agent>201</agent><ani>0612</ani></root>"
                // yields TYPE "INFO - RINGING", AGENT "201", ANI "0612". Malformed XML makes
                // LoadXml throw, and the exception reaches the catch in httpServer_OnDataReceived.
                xmlDocument.LoadXml(message.ToUpperInvariant());

                // Without a ROOT element the type and the dictionary stay empty, and
                // ProcessRequest then ignores the event. Only the first element of each name is
                // read.
                if (xmlDocument.SelectSingleNode("ROOT") != null)
                {
                    // Get message type
                    if (xmlDocument.SelectSingleNode("ROOT/TYPE") != null)
                    {
                        eventType = xmlDocument.SelectSingleNode("ROOT/TYPE").InnerText;
                        param.Add("TYPE", eventType);
                    }

                    if (xmlDocument.SelectSingleNode("ROOT/SEQ") != null)
                    {
                        param.Add("SEQ", xmlDocument.SelectSingleNode("ROOT/SEQ").InnerText);
                    }

                    if (xmlDocument.SelectSingleNode("ROOT/AGENT") != null)
                    {
                        param.Add("AGENT", xmlDocument.SelectSingleNode("ROOT/AGENT").InnerText);
                    }

                    if (xmlDocument.SelectSingleNode("ROOT/ANI") != null)
                    {
                        param.Add("ANI", xmlDocument.SelectSingleNode("ROOT/ANI").InnerText);
                    }
                    if (xmlDocument.SelectSingleNode("ROOT/DNIS") != null)
                    {
                        param.Add("DNIS", xmlDocument.SelectSingleNode("ROOT/DNIS").InnerText);
                    }
                }

                this.ProcessRequest(eventType, param);
            }
        }

        /// <summary>
        /// Handles the OnDataReceived event of the httpServer object.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dorneno.Kcs.SupportClasses.HttpServer.KcsHttpServerEventArgs" /> instance containing the event data.</param>
        private void httpServer_OnDataReceived(object sender, KcsHttpServerEventArgs e)
        {
            try
            {
                if (e != null)
                {
                    this.ParseMessage(e.Data);
                }
            }
            catch (Exception ex)
            {
                // Every failure in parsing or handling, such as malformed XML or a missing ANI
                // value, is logged here and goes no further into the HTTP server.
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Processes the request.
        /// </summary>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="parameters">The parameters.</param>
        private void ProcessRequest(string eventName, Dictionary<string, string> parameters)
        {
            logger.Debug(string.Format("Trying to process request with parametes:{0}", this.ConvertParametersToString(parameters)));
            // Events with no type or no parameters are dropped, and a type that matches none of
            // the labels below is ignored without a log entry.
            if (!string.IsNullOrEmpty(eventName) && parameters != null && parameters.Count > 0)
            {
                // The labels must match exactly, including the single spaces around the hyphen.
                switch (eventName.ToUpperInvariant())
                {
                    case "INFO - CALL ESTABLISHED":
                        this.ProcessCallEstablished(parameters);
                        break;

                    case "INFO - RINGING":
                        this.ProcessNewCall(parameters);
                        break;

                    case "INFO - TRANSFER":
                        this.ProcessCallTransfer(parameters);
                        break;

                    case "INFO - HANGUP":
                        this.ProcessCallHangup(parameters);
                        break;

                    case "INFO - FAILED":
                        // Failed, busy and not-reachable events share one handler and differ only
                        // in the status sent.
                        this.ProcessCallFailed(parameters, CallStatusEnum.Failed);
                        break;

                    case "INFO - BUSY":
                        this.ProcessCallFailed(parameters, CallStatusEnum.Busy);
                        break;

                    case "INFO - NOTREACHABLE":
                        this.ProcessCallFailed(parameters, CallStatusEnum.NotReachable);
                        break;

                    case "INFO - RECALL":
                        this.ProcessRecall(parameters);
                        break;

                    case "INFO - SERVER SHUTDOWN":
                        // The returned Task is not awaited, so ProcessRequest returns before the
                        // logout messages go out; ProcessServerShutdown catches and logs its own
                        // errors.
                        this.ProcessServerShutdown();
                        break;
                }
            }
        }

        /// <summary>
        /// Process call transfer
        /// </summary>
        /// <param name="parameters"></param>
        private void ProcessCallTransfer(Dictionary<string, string> parameters)
        {
            // Events without AGENT, or for an agent with no tracked call, change nothing.
            if (parameters != null && parameters.Count > 0 && parameters.ContainsKey("AGENT"))
            {
                string extensionNumber = parameters["AGENT"];
                logger.Debug(string.Format("[AGENT-{0}] Processing call transfer", extensionNumber));

                CallDto call = FindCall(extensionNumber);
                if (call != null)
                {
                    // The status is set before publishing because PublishCallChange sends this
                    // same object.
                    call.Status = CallStatusEnum.Transferred;
                    LogIfFaulted(PublishCallChange(call));
                    LogReportData(call, true);
                    // The call leaves the list after the publish has started; the running publish
                    // still holds the call object, so its messages carry the transferred call.
                    calls.Remove(call);
                }
            }
        }

        /// <summary>
        /// Process call hang
        /// </summary>
        /// <param name="parameters"></param>
        private void ProcessCallHangup(Dictionary<string, string> parameters)
        {
            if (parameters != null && parameters.Count > 0 && parameters.ContainsKey("AGENT"))
            {
                string extensionNumber = parameters["AGENT"];
                logger.Debug(string.Format("[AGENT-{0}] Processing call hangup", extensionNumber));

                CallDto call = FindCall(extensionNumber);
                if (call != null)
                {
                    // An end event is sent rather than a status change, and the call's status is
                    // left as it was.
                    LogIfFaulted(PublishCallEnd(call));
                    LogReportData(call);
                    calls.Remove(call);
                }
            }
        }

        /// <summary>
        /// Logs out every monitored session on server shutdown: each session is unregistered, and
        /// an UnregisterPeerResponse marked LogoutBySystem, carrying that unregister result, is
        /// sent to the queue named by the extension's ObjectSource.
        /// </summary>
        private async Task ProcessServerShutdown()
        {
            try
            {
                if (MonitoredExtensions.Count > 0)
                {
                    // ToList takes a snapshot because UnregisterPeer removes entries from
                    // MonitoredExtensions inside this loop; enumerating the live dictionary would
                    // throw once it changed.
                    foreach (var item in MonitoredExtensions.ToList())
                    {
                        UnregisterPeerResponse message = new UnregisterPeerResponse
                        {
                            LogoutBySystem = true,
                            Success = CallManager.UnregisterPeer(item.Value, item.Key)
                        };

                        // Each send is awaited, so sessions are notified one after another, and a
                        // failing send ends the loop through the catch below, leaving the later
                        // sessions registered.
                        await AldevikBus.Send(Bus, item.Value.ObjectSource, message, GetHeaders(item.Key));
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Processes the call established.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        private void ProcessCallEstablished(Dictionary<string, string> parameters)
        {
            if (parameters != null && parameters.Count > 0 && parameters.ContainsKey("AGENT"))
            {
                string extensionNumber = parameters["AGENT"];
                logger.Debug(string.Format("[AGENT-{0}] Processing call established", extensionNumber));

                CallDto call = FindCall(extensionNumber);
                if (call != null)
                {
                    // Only a tracked call is updated; an established event with no earlier ringing
                    // event for the agent is ignored.
                    call.Status = CallStatusEnum.Established;
                    LogIfFaulted(PublishCallChange(call));
                }
            }
        }

        /// <summary>
        /// Processes the new call.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        private void ProcessNewCall(Dictionary<string, string> parameters)
        {
            if (parameters != null && parameters.Count > 0 && parameters.ContainsKey("AGENT"))
            {
                string extensionNumber = parameters["AGENT"];
                // ANI must be present whenever AGENT is; otherwise this indexer throws
                // KeyNotFoundException, which httpServer_OnDataReceived logs, and no call is
                // created.
                string callerId = parameters["ANI"];

                logger.Debug(string.Format("[AGENT-{0}] Processing call ringing", extensionNumber));

                CallDto callDto = FindCall(extensionNumber);
                if (callDto != null)
                {
                    if (callDto.Status == CallStatusEnum.Ringing)
                    {
                        // Already notified
                        return;
                    }
                    else
                    {
                        // A call for this agent in any other state is dropped without an end event
                        // and replaced by the new ringing call.
                        calls.Remove(callDto);
                    }
                }

                // create new call
                callDto = CreateCallDto(extensionNumber, callerId, CallStatusEnum.Ringing);
                // The call is added before caller resolution and publishing, so a later event for
                // the same agent finds it even if the database lookup throws.
                calls.Add(callDto);

                // try to resolve call
                this.ResolveCallerId(callDto);
                // Publish methods return a Task that is not awaited here, so the handler continues
                // at once; send failures are logged by LogIfFaulted.
                LogIfFaulted(this.PublishNewCall(callDto));
            }
        }

        /// <summary>
        /// Sends the failure status to the sessions monitoring the agent's call; the call stays in
        /// the calls list, so a later hangup or ringing for the agent still finds it.
        /// </summary>
        private void ProcessCallFailed(Dictionary<string, string> parameters, CallStatusEnum callStatus)
        {
            if (parameters != null && parameters.Count > 0 && parameters.ContainsKey("AGENT"))
            {
                string extensionNumber = parameters["AGENT"];
                logger.Debug(string.Format("[AGENT-{0}] Processing call failed", extensionNumber));

                CallDto callDto = FindCall(extensionNumber);
                if (callDto != null)
                {
                    LogIfFaulted(this.PublishCallFailed(callDto, callStatus));
                }
            }
        }

        /// <summary>
        /// Sends a recall notice only for this agent's call while it is still ringing; in any other
        /// state, or with no tracked call, nothing is sent.
        /// </summary>
        private void ProcessRecall(Dictionary<string, string> parameters)
        {
            if (parameters != null && parameters.Count > 0 && parameters.ContainsKey("AGENT"))
            {
                string extensionNumber = parameters["AGENT"];
                logger.Debug(string.Format("[AGENT-{0}] Processing call ringing", extensionNumber));

                CallDto callDto = FindCall(extensionNumber);
                if (callDto != null)
                {
                    // Before going ringing for a recall we must be in a state of ringing
                    if (callDto.Status == CallStatusEnum.Ringing)
                    {
                        LogIfFaulted(this.PublishRecall(callDto));
                    }
                }
            }
        }

        /// <summary>
        /// Creates the call dto.
        /// </summary>
        /// <param name="agentId">The agent id.</param>
        /// <param name="callerId">The caller id.</param>
        /// <returns>The new call dto.</returns>
        public static CallDto CreateCallDto(string agentId, string callerId, CallStatusEnum callStatus)
        {
            // create new call
            CallDto callDto = new CallDto();

            // set the CallId value. If not set it will generate null for the rest
            callDto.CallId = Guid.NewGuid().ToString();

            // Id is the agent extension, which is what FindCall matches first.
            callDto.Id = agentId;
            callDto.CallerId = new CallerIdDto();
            callDto.CallerId.Id = callerId;
            // Resolved stays false here and in ResolveCallerId; only UpdateCallerId sets it.
            callDto.CallerId.Resolved = false;

            // set the raw caller id in case it cannot be resolved
            callDto.CallerId.RawCallerId = callDto.CallerId.Id;

            // Aliases start empty, so FindCall's alias search matches this call only after an
            // alias is added.
            callDto.Aliases = new List<string>();
            // Local time at which the call object is created.
            callDto.StartDateTime = DateTime.Now;
            // The agent's own extension is the only involved extension, so the publish loops
            // notify only sessions monitoring the agent. Example: agent "201" gives
            // InvolvedExtensions with one entry whose Id is "201".
            callDto.InvolvedExtensions = new List<ExtensionDto>();

            ExtensionDto extensionDto = new ExtensionDto();
            extensionDto.Id = callDto.Id;
            callDto.InvolvedExtensions.Add(extensionDto);

            callDto.Status = callStatus;
            return callDto;
        }

        /// <summary>
        /// Resolves the caller id.
        /// </summary>
        /// <param name="callDto">The call dto.</param>
        private void ResolveCallerId(CallDto callDto)
        {
            // The lookup runs synchronously against the database before PublishNewCall, so the
            // new-call message already carries any match.
            CallerId callerId = this.GetCallerId(callDto.CallerId.Id);
            if (callerId != null)
            {
                // A match yields exactly one caller detail, copied from the entity.
                callDto.CallerId.Anonymous = false;
                callDto.CallerId.CallerDetails = new List<CallerInfoDto>();

                CallerInfoDto callerInfoDto = new CallerInfoDto();
                callerInfoDto.ObjectId = callerId.ObjectId;
                callerInfoDto.ObjectType = callerId.ObjectType;
                callerInfoDto.ObjectSource = callerId.ObjectSource;
                callerInfoDto.PhoneNumber = callerId.PhoneNumber;

                callDto.CallerId.CallerDetails.Add(callerInfoDto);
            }
            else
            {
                // An empty ANI or no database match marks the caller anonymous, and CallerDetails
                // is left unset.
                callDto.CallerId.Anonymous = true;
            }
        }

        /// <summary>
        /// Updates the caller id.
        /// </summary>
        /// <param name="callDto">The call dto.</param>
        public void UpdateCallerId(CallDto callDto)
        {
            // Every tracked call with the same raw caller id is updated, so two calls from one
            // number both get the resolved details; a null callDto matches nothing.
            foreach (var call in Calls)
            {
                if (callDto != null && call != null && call.CallerId.RawCallerId == callDto.CallerId.RawCallerId)
                {
                    // The same CallerIdDto instance is assigned to each matching call, and
                    // Resolved is set on that passed object itself.
                    call.CallerId = callDto.CallerId;
                    call.CallerId.Resolved = true;

                    LogIfFaulted(this.PublishCallChange(call));
                }
            }
        }

        /// <summary>
        /// Logs the failure of a publish or send that is not awaited.
        /// </summary>
        private static void LogIfFaulted(Task task)
        {
            // Only faulted tasks run the continuation, which logs the AggregateException;
            // completed or cancelled tasks log nothing. Without it a failure in a send nobody
            // awaits would go unreported.
            task.ContinueWith(t => logger.Error(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Publishes the call change.
        /// </summary>
        /// <param name="callDto">The call dto.</param>
        private async Task PublishCallChange(CallDto callDto)
        {
            // For each involved extension, every session whose monitored extension has the same id
            // ignoring case gets one message; RegisterPeer keeps at most one session per extension
            // id, so usually one message is sent per extension.
            foreach (ExtensionDto extensionDto in callDto.InvolvedExtensions)
            {
                foreach (string sessionId in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[sessionId].Id, extensionDto.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        CallStatusChangedEvent message = new CallStatusChangedEvent();
                        message.Handler = typeof(CallManager).Namespace;
                        message.CallDto = callDto;
                        // Each matching pass overwrites HandlerId on the tracked call object
                        // itself, since message.CallDto refers to it rather than to a copy.
                        message.CallDto.HandlerId = PhoneHelper.GetLogOnUserBySessionId(sessionId).Id;

                        // Sends go to the phone hub queue one at a time, each tagged with the
                        // target session id.
                        await AldevikBus.Send(Bus, HubQueueName.PHONE, message, GetHeaders(sessionId));
                    }
                }
            }
        }

        /// <summary>
        /// Publishes the new call.
        /// </summary>
        /// <param name="callDto">The call dto.</param>
        private async Task PublishNewCall(CallDto callDto)
        {
            foreach (ExtensionDto extensionDto in callDto.InvolvedExtensions)
            {
                foreach (string sessionId in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[sessionId].Id, extensionDto.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        NewCallEvent message = new NewCallEvent();
                        message.CallDto = callDto;
                        message.Handler = typeof(CallManager).Namespace;
                        message.CallDto.Status = callDto.Status;

                        await AldevikBus.Send(Bus, HubQueueName.PHONE, message, GetHeaders(sessionId));
                    }
                }
            }
        }

        /// <summary>
        /// Publishes the end call.
        /// </summary>
        /// <param name="callDto">The call dto.</param>
        private async Task PublishCallEnd(CallDto callDto)
        {
            foreach (ExtensionDto extensionDto in callDto.InvolvedExtensions)
            {
                foreach (string sessionId in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[sessionId].Id, extensionDto.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // End events carry the call as it stands; no HandlerId is set here.
                        EndCallEvent message = new EndCallEvent();
                        message.Handler = typeof(CallManager).Namespace;
                        message.CallDto = callDto;

                        await AldevikBus.Send(Bus, HubQueueName.PHONE, message, GetHeaders(sessionId));
                    }
                }
            }
        }

        private async Task PublishCallFailed(CallDto callDto, CallStatusEnum callStatus)
        {
            foreach (ExtensionDto extensionDto in callDto.InvolvedExtensions)
            {
                foreach (string sessionId in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[sessionId].Id, extensionDto.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        CallStatusChangedEvent message = new CallStatusChangedEvent();
                        message.Handler = typeof(CallManager).Namespace;
                        // Only the failure status and handler id are sent; the tracked call's id,
                        // caller and start time are not part of this message.
                        message.CallDto = new CallDto { Status = callStatus };
                        message.CallDto.HandlerId = PhoneHelper.GetLogOnUserBySessionId(sessionId).Id;

                        await AldevikBus.Send(Bus, HubQueueName.PHONE, message, GetHeaders(sessionId));
                    }
                }
            }
        }

        private async Task PublishRecall(CallDto callDto)
        {
            foreach (ExtensionDto extensionDto in callDto.InvolvedExtensions)
            {
                foreach (string sessionId in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[sessionId].Id, extensionDto.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        RecallEvent message = new RecallEvent
                        {
                            CallDto = callDto,
                            Handler = typeof(CallManager).Namespace
                        };

                        await AldevikBus.Send(Bus, HubQueueName.PHONE, message, GetHeaders(sessionId));
                    }
                }
            }
        }

        /// <summary>
        /// Finds the call by call id.
        /// </summary>
        /// <param name="callId">The call id.</param>
        /// <returns>The call or null if not found.</returns>
        public static CallDto FindCall(string callId)
        {
            // Matching on Id is exact and case-sensitive, unlike the ignore-case extension
            // matching in the publish loops. Example: with a call whose Id is "201",
            // FindCall("201") returns it here.
            CallDto callDto = calls.Find(call => call.Id == callId);

            if (callDto != null)
            {
                return callDto;
            }

            // Aliases are searched only when no Id matches; the first call whose Aliases contains
            // the value is returned, or null.
            callDto = calls.Find(call => call.Aliases.Contains(callId));

            return callDto;
        }

        /// <summary>
        /// Converts the parameters to string.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns>The parameters list string representation.</returns>
        private string ConvertParametersToString(Dictionary<string, string> parameters)
        {
            // Example: TYPE "INFO - HANGUP" and AGENT "201" give "[TYPE:INFO - HANGUP] [AGENT:201]
            // ", with a trailing space; empty or null input gives an empty string.
            StringBuilder builder = new StringBuilder();
            if (parameters != null && parameters.Count > 0)
            {
                foreach (string key in parameters.Keys)
                {
                    builder.AppendFormat("[{0}:{1}] ", key, parameters[key]);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Registers a peer device to receive call monitoring events.
        /// </summary>
        /// <param name="extensionToRegister">The extension to register.</param>
        /// <returns>true if successful; otherwise false.</returns>
        public static bool RegisterPeer(ExtensionDto extensionToRegister, string sessionId, EmployeeDto employeeDto)
        {
            bool result = false;
            // A null extension or an empty Id registers nothing and returns false.
            if (extensionToRegister != null && !string.IsNullOrEmpty(extensionToRegister.Id))
            {
                result = true;
                logger.Debug("Registering extension number");

                // remove this extension to the old session
                RemoveDuplicateExtension(extensionToRegister.Id);

                // Check to see if there is already an entry in the collection with the same sessionId.
                if (!monitoredExtensions.Keys.Contains(sessionId))
                {
                    monitoredExtensions.Add(sessionId, extensionToRegister);
                }
                else
                {
                    // replace the entry to avoid exception
                    monitoredExtensions[sessionId] = extensionToRegister;
                }

                // check to see if there is already an entry in the collection with the same sessionId.
                if (!userNames.Keys.Contains(sessionId))
                {
                    userNames.Add(sessionId, employeeDto);
                }
                else
                {
                    // replace the entry to avoid exception
                    userNames[sessionId] = employeeDto;
                }

                // Logging and the file rewrite run only on a successful registration; the file
                // then lists the session, extension id and phone id of every monitored session.
                LogRegisteredExtensionsAndUserNames();

                WriteMonitorExtension();
            }

            return result;
        }

        /// <summary>
        /// Removes every session that monitors the given extension id, compared ignoring case. Ids
        /// are collected first and removed afterwards, since removing during enumeration of Keys
        /// would throw. Only monitoredExtensions entries are dropped; the userNames entries of
        /// those sessions stay. Example: with sessions A→"201" and B→"202", registering "201" for C
        /// removes A, and C is added afterwards.
        /// </summary>
        private static void RemoveDuplicateExtension(string extensionId)
        {
            List<string> removeKeyLst = new List<string>();
            if (MonitoredExtensions != null && MonitoredExtensions.Count > 0)
            {
                // Collect Session Id of Phone another station
                foreach (var sessionId in MonitoredExtensions.Keys)
                {
                    if (string.Compare(MonitoredExtensions[sessionId].Id, extensionId, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        removeKeyLst.Add(sessionId);
                    }
                }

                // Remove Phone in another station
                foreach (var key in removeKeyLst)
                {
                    if (monitoredExtensions.Keys.Contains(key))
                    {
                        monitoredExtensions.Remove(key);
                    }
                }
            }
        }

        private static void LogRegisteredExtensionsAndUserNames()
        {
            try
            {
                // Per-session lines are logged at Debug level between two Info markers.
                if (MonitoredExtensions != null && MonitoredExtensions.Count > 0)
                {
                    logger.Info("Registered extensions >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");

                    foreach (KeyValuePair<string, ExtensionDto> pair in MonitoredExtensions)
                    {
                        ExtensionDto extension = (ExtensionDto)pair.Value;
                        logger.Debug(string.Format("Client id:{0}, Extension number:{1}", pair.Key, extension.Id));
                    }

                    logger.Info("Registered extensions <<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
                }
                else
                {
                    logger.Info("No extensions registered.");
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Unregisters the peer.
        /// </summary>
        /// <param name="extensionToUnregister">The extension to unregister.</param>
        /// <param name="sessionId">The sessionId.</param>
        /// <returns>true if successful; otherwise false.</returns>
        public static bool UnregisterPeer(BaseDto extensionToUnregister, string sessionId)
        {
            bool result = false;
            // Returns true whenever the extension has an id, even when the session was not
            // registered.
            if (extensionToUnregister != null && !string.IsNullOrEmpty(extensionToUnregister.Id))
            {
                result = true;
                logger.Debug(string.Format("Unregistering extension number:{0} [client id:{1}]", extensionToUnregister.Id, sessionId));

                // Check to see if there is already an entry in the collection with the same sessionId.
                if (monitoredExtensions.Keys.Contains(sessionId))
                {
                    monitoredExtensions.Remove(sessionId);
                }

                // check to see if there is already an entry in the collection with the same sessionId.
                if (userNames.Keys.Contains(sessionId))
                {
                    userNames.Remove(sessionId);
                }

                // remove a call belonging to the user if the user was in a call
                CallDto call = CallManager.FindCall(extensionToUnregister.Id);
                // Removes the call matching the extension by id or alias, whether or not it
                // belonged to this session, and sends no end event.
                if (call != null)
                {
                    calls.Remove(call);
                }

                LogRegisteredExtensionsAndUserNames();

                WriteMonitorExtension();
            }

            return result;
        }

        /// <summary>
        /// Logs the call data.
        /// </summary>
        /// <param name="callDto">The call dto.</param>
        /// <param name="isTransfer">transfer call</param>
        private void LogReportData(CallDto callDto, bool isTransfer = false)
        {
            logger.Debug(">> LogReportData");
            try
            {
                string foundSessionId = string.Empty;
                // The inner break leaves only the session loop, so with more than one involved
                // extension a match on a later extension replaces an earlier one.
                foreach (ExtensionDto extensionDto in callDto.InvolvedExtensions)
                {
                    foreach (string sessionId in MonitoredExtensions.Keys)
                    {
                        if (string.Compare(MonitoredExtensions[sessionId].Id, extensionDto.Id, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            foundSessionId = sessionId;
                            break;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(foundSessionId))
                {
                    UserNames.ContainsKey(foundSessionId);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the transfer and hangup handlers still
                // remove the call afterwards.
                logger.Error(ex);
            }

            logger.Debug("<< LogReportData");
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            if (this.thread != null)
            {
                // Only the listener thread started by InitKcsHttpServer is affected; the static
                // calls and session maps are kept.
                this.thread.Abort();
            }
        }

        /// <summary>
        /// Gets the caller id.
        /// </summary>
        /// <param name="phoneNumber">The phone number.</param>
        /// <returns>The caller id.</returns>
        private CallerId GetCallerId(string phoneNumber)
        {
            CallerId callerId = null;
            // An empty number skips the query and returns null, which ResolveCallerId treats as
            // anonymous.
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                string parsedPhoneNumber = PhoneNumberParser.ParseNumber(phoneNumber);
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        // The query compares the uppercased stored number with the uppercased
                        // parsed number, so letter case does not affect the match, and the number
                        // is bound as a parameter.
                        IQuery contactQuery = cdrPersistenceManager.Session.CreateQuery("select cid from Dorneno.Kcs.Phone.Entities.CallerId cid where upper(cid.PhoneNumber)=:PhoneNumber");
                        contactQuery.SetTimeout(-1);
                        contactQuery.SetParameter("PhoneNumber", parsedPhoneNumber.ToUpperInvariant());

                        IList<CallerId> callerIds = contactQuery.List<CallerId>();
                        if (callerIds != null && callerIds.Count > 0)
                        {
                            // With several matches the first returned row is used; the query has
                            // no ordering, so which row comes first depends on the database.
                            callerId = callerIds[0];
                            // The entity's PhoneNumber is replaced with the number as received, so
                            // the caller details carry the unparsed form.
                            callerId.PhoneNumber = phoneNumber;
                        }
                    }
                }
            }

            return callerId;
        }

        /// <summary>
        /// Returns the employee id of the first session whose extension
        /// PhoneHelper.CompareExtensions matches, or an empty string when none does. A matching
        /// session missing from UserNames makes the indexer throw; the catch logs it and the empty
        /// string is returned.
        /// </summary>
        internal static string GetHandlerIdByExtension(string extension)
        {
            string handlerId = string.Empty;
            try
            {
                foreach (string sessionId in MonitoredExtensions.Keys)
                {
                    if (PhoneHelper.CompareExtensions(MonitoredExtensions[sessionId].Id, extension))
                    {
                        handlerId = UserNames[sessionId].Id;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return handlerId;
        }

        private static Dictionary<string, string> GetHeaders(string sessionId)
        {
            // Rebus's correlation-id header is set to the session id, so each message is tagged
            // with the client session it is meant for.
            return new Dictionary<string, string>
                {
                    { "rbs2-corr-id", sessionId }
                };
        }

        internal static void WriteMonitorExtension()
        {
            try
            {
                string sessionIdAndMonitorExtensions = string.Empty;
                if (MonitoredExtensions.Count > 0)
                {
                    foreach (var item in MonitoredExtensions)
                    {
                        // Each session becomes one line "sessionId;extensionId;phoneId;" followed
                        // by Environment.NewLine. Example: session "abc", extension "201" and
                        // phone "p1" give "abc;201;p1;" and a line break. With no sessions an
                        // empty string is written, which clears the file.
                        sessionIdAndMonitorExtensions += item.Key + ";" + item.Value.Id + ";" + item.Value.PhoneId + ";" + Environment.NewLine;
                    }
                }

                PhoneHelper.WriteMonitorExtension(sessionIdAndMonitorExtensions);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        internal static void StopMonitorOnDeviceFromFile()
        {
            logger.Debug("StopMonitorOnDeviceFromFile");
            string lastFileContent = PhoneHelper.GetMonitorExtensionFromFile();
            if (!string.IsNullOrEmpty(lastFileContent))
            {
                // The split is on '\n' alone; a '\r' from Windows line ends lands in the field
                // after the trailing semicolon, so field 0, the session id, is unaffected.
                // Example: "abc;201;p1;\r" splits into four fields and unregisters "abc", while
                // the empty piece after the final line break has one field and is skipped.
                string[] arrTmp = lastFileContent.Split('\n');
                if (arrTmp != null && arrTmp.Length > 0)
                {
                    foreach (var item in arrTmp)
                    {
                        string[] arrData = item.Split(';');
                        if (arrData.Length >= 3)
                        {
                            // Only the session id is used; the extension and phone id fields are
                            // not read.
                            UnregisterDeviceDueToRestart(arrData[0]);
                        }
                    }
                }
            }

            // The file is emptied even when it held no valid lines, so the same sessions are not
            // notified again at the next start.
            PhoneHelper.WriteMonitorExtension("");
        }

        /// <summary>
        /// Tells one client session from the monitor file that the system logged it out. The
        /// message always reports Success and goes to the phone hub queue tagged with the session
        /// id; the in-memory session maps are not touched.
        /// </summary>
        internal static void UnregisterDeviceDueToRestart(string clientId)
        {
            logger.DebugFormat("Unregistered device from client {0}", clientId);
            UnregisterPeerResponse message = new UnregisterPeerResponse
            {
                LogoutBySystem = true,
                Success = true
            };

            // The send is not awaited, so the file may be cleared before delivery; send errors
            // are logged by LogIfFaulted.
            LogIfFaulted(AldevikBus.Send(Bus, HubQueueName.PHONE, message, GetHeaders(clientId)));
        }
    }
}
