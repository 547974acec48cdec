/*
 * Connects each agent session to a Finesse call server: REST requests over HTTP for login, agent
 * state and call control, and one XMPP connection per session that receives pubsub notifications.
 * Init stores the session's credentials, fetches the user, sets it to LOGIN or READY, then opens
 * the XMPP connection. Incoming notifications are parsed into Dialog or User objects, sorted by
 * dialog and participant state, and passed on through DialerEvent. Call-control methods look up
 * the session's extension and current call in CallManager, send a Dialog request to the dialog's
 * URL and raise a transitional event; the later XMPP update carries the resulting state. A warm
 * transfer spans several calls that share ExtensionTransfer and the call's status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Timers;
using System.Xml;
using agsXMPP;
using agsXMPP.Collections;
using agsXMPP.protocol.client;
using agsXMPP.Xml;
using agsXMPP.Xml.Dom;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.Phone;
using log4net;
using Rebus.Bus;

namespace Dorneno.Kcs.Phone.Cisco
{
    /// <summary>
    /// Session ids key both the credentials and the XMPP connections, and every public call-control
    /// method first checks that the session id is a key of CallManager.MonitoredExtensions.
    /// </summary>
    public class CiscoFinesse : IDialerInterface, IDisposable
    {
        /// <summary>
        /// HttpClient base address; every request URL in this class is relative to it, such as
        /// "User/{login}" or "User/{login}/Dialogs".
        /// </summary>
        private readonly string _serverAddress = HandlerSettings.FinesseUrl;
        /// <summary>
        /// Joined after the server name to form the XMPP host in InitXmppClient.
        /// </summary>
        private readonly String _xmppDomain = HandlerSettings.XmppDomainName;
        private readonly String _xmppServer = HandlerSettings.XmppServerName;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CiscoFinesse));
        /// <summary>
        /// One flag for the whole instance, not one per connection: InitXmppClient clears it and
        /// _xcc_OnLogin sets it. Sharing works only because logins run one at a time under the
        /// _xmppConnections lock.
        /// </summary>
        private bool _xmppLoggedIn = false;
        private CallManager _callManager = null;
        /// <summary>
        /// Extension id to the number a pending warm transfer should consult. WarmTransfer writes
        /// it when a held call is retrieved first, and WarmTransferAfterUnhold reads it once the
        /// ACTIVE update arrives.
        /// </summary>
        private Dictionary<string, string> _extensionTransfer = new Dictionary<string, string>();
        /// <summary>
        /// Holds only authenticated connections, keyed by session id. InitXmppClient, Logout and
        /// KeepLive all take a lock on this dictionary.
        /// </summary>
        private Dictionary<string, XmppClientConnection> _xmppConnections = new Dictionary<string, XmppClientConnection>();
        /// <summary>
        /// Filled by InitFinesseHttpClient. GetHttpClientForCurrentSession indexes it directly, so
        /// a session must be initialised before any request for it, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<string, NetworkCredential> _finesseNetworkCredentials = new Dictionary<string, NetworkCredential>();

        /// <summary>
        /// Exposed so the map can be read or replaced from outside; the warm-transfer methods
        /// always go through this property.
        /// </summary>
        public Dictionary<string, string> ExtensionTransfer
        {
            get { return _extensionTransfer; }
            set { _extensionTransfer = value; }
        }

        /// <summary>
        /// CallManager is kept as an instance only for PublishServerConnectionDown; all other
        /// CallManager use in this class goes through static members.
        /// </summary>
        public CiscoFinesse(CallManager callManager)
        {
            _callManager = callManager;
        }

        /// <summary>
        /// Replacing the dictionary discards every stored credential, so later requests for those
        /// sessions fail until Init runs again.
        /// </summary>
        public Dictionary<string, NetworkCredential> FinesseNetworkCredentials
        {
            get { return _finesseNetworkCredentials; }
            set { _finesseNetworkCredentials = value; }
        }

        /// <summary>
        /// Raised with the Dialog or User object as first argument; every raise here passes an
        /// empty string as the third argument.
        /// </summary>
        public event DialerEventHandler DialerEvent;

       /// <summary>
       /// Returns whether the user record could be fetched. Any exception thrown during setup is
       /// logged with its inner exception and reported as false instead of being thrown.
       /// </summary>
       public bool Init(string sessionId)
        {
             bool authenticated = false;
            try
            {
                // The callback is removed before it is added, so each Init keeps one copy; it
                // accepts a certificate only when there are no policy errors.
                ServicePointManager.ServerCertificateValidationCallback -= ValidateServerCertificate;
                ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
                authenticated = InitFinesseHttpClient(sessionId);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                if (ex.InnerException != null)
                {
                    Logger.Error("Inner exception : " + ex.InnerException.Message + ex.InnerException.StackTrace);
                }
            }

            return authenticated;
        }
        /// <summary>
        /// Registered on the process-wide ServicePointManager, so it judges certificates for every
        /// HTTPS connection in the process, not only this class's.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Stores the session's credentials, GETs the user, and moves it to LOGIN with the
        /// extension if it was logged out, or to READY otherwise. Returns false at once, opening no
        /// XMPP connection, when the session id is empty or not a monitored extension.
        /// </summary>
        public bool InitFinesseHttpClient(string sessionId)
        {
            Logger.DebugFormat(">> InitFinesseHttpClient {0}", sessionId);
            bool authenticated = false;

            // Initialize xmpp client then.
            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                ExtensionDto extensionDto = CallManager.MonitoredExtensions[sessionId];
                var username = extensionDto.LoginName;
                var password = extensionDto.LoginPassword;

                // Stored before the first request because GetHttpClientForCurrentSession reads the
                // credential from this dictionary.
                _finesseNetworkCredentials[sessionId] = new NetworkCredential(username, password);

                using (HttpClient httpClient = GetHttpClientForCurrentSession(sessionId))
                {
                    // Blocks on the GET; the URL becomes the base address plus "User/" and the
                    // login name.
                    HttpResponseMessage response = httpClient.GetAsync("User/" + username).Result;

                    if (HttpResponseSuccessfull(response))
                    {
                        Logger.Debug("httpresponse status code when authenticating an user :: " + response.StatusCode);
                        using (User user = new User(response.Content.ReadAsStringAsync().Result))
                        {
                            // State is compared case-insensitively, so "LOGOUT" and "logout" both
                            // lead to a login with the extension id.
                            if (string.Compare(user.State, "logout", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                Logger.Debug("User is in logout state so login with the credentials :: " + username + " and Extension : " + extensionDto.Id);
                                user.State = "LOGIN";
                                user.Extension = extensionDto.Id;
                                var url = "User/" + username;
                                PutFinesseObject(sessionId, url, user);
                            }
                            else
                            {
                                // A failure to set READY is logged here and does not change the
                                // result; authentication still counts as successful.
                                try
                                {
                                    user.State = "READY";
                                    var url = "User/" + username;
                                    PutFinesseObject(sessionId, url, user);
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error("Not able to put user in READY state: ");
                                    Logger.Error(ex);
                                }
                            }
                            // Set once the user record was read, whatever the following PUT
                            // returned, since PutFinesseObject logs its own errors.
                            authenticated = true;
                        }
                    }
                    else
                    {
                        Logger.Debug("httpresponse status code when authenticating an user :: " + response.StatusCode);
                        // StatusCode.ToString() yields the enum name, e.g. "Unauthorized" for 401,
                        // which the case-insensitive "UNAUTHORIZED" prefix matches.
                        if (response.StatusCode.ToString().StartsWith("401", StringComparison.OrdinalIgnoreCase) || response.StatusCode.ToString().StartsWith("UNAUTHORIZED", StringComparison.OrdinalIgnoreCase))
                            Logger.Debug("User unauthorized , User id or password is wrong");
                        else if (response.StatusCode.ToString().StartsWith("404", StringComparison.OrdinalIgnoreCase))
                            Logger.Debug("User not found");

                        Logger.Debug("User login failed : Response from the client : " + response.Content.ReadAsStringAsync().Result);
                    }

                    Logger.Debug("<< InitFinesseHttpClient and Authentication result : " + authenticated);
                }
                // Runs whenever the extension is known, including after a failed HTTP login; the
                // XMPP login then succeeds or fails on its own.
                InitXmppClient(sessionId, extensionDto.LoginName, extensionDto.LoginPassword);
            }

            return authenticated;
        }

        /// <summary>
        /// Judges success from the text of the status code and, on a 503, also tells CallManager
        /// that the server connection is down. Post and Put call it only for that side effect and
        /// ignore its result.
        /// </summary>
        private bool HttpResponseSuccessfull(HttpResponseMessage response)
        {
            var statusString = response.StatusCode.ToString();
            // A 200 gives "OK" and passes. A 503 gives "ServiceUnavailable", fails this test and
            // leads to the publication below.
            var successfull = statusString.StartsWith("OK", StringComparison.OrdinalIgnoreCase) || statusString.StartsWith("200", StringComparison.OrdinalIgnoreCase) || statusString.StartsWith("202", StringComparison.OrdinalIgnoreCase);
            if (!successfull && response.StatusCode == HttpStatusCode.ServiceUnavailable)
            {
                Logger.ErrorFormat("Server Connection Down");
                _callManager.PublishServerConnectionDown();
            }
            return successfull;
        }

        /// <summary>
        /// Builds a new client for each request; callers dispose it with using. The base address,
        /// the XML Accept header and the credentials are set here, so single requests need no setup
        /// of their own.
        /// </summary>
        private HttpClient GetHttpClientForCurrentSession(string sessionId)
        {
                NetworkCredential credential = _finesseNetworkCredentials[sessionId];

                // PreAuthenticate lets the handler send the stored credentials with later requests
                // without waiting for a challenge first.
                HttpClient client = new HttpClient(new HttpClientHandler { Credentials = credential, PreAuthenticate = true });
                client.BaseAddress = new Uri(_serverAddress);
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));
                // Without Expect: 100-continue, PUT and POST bodies go out with the headers
                // instead of after a server reply.
                client.DefaultRequestHeaders.ExpectContinue = false;
                Logger.DebugFormat("Created httpclient for {0}", sessionId);
                return client;
        }

        /// <summary>
        /// Opens an XMPP connection, waits up to ten seconds for login, and on success wires the
        /// message and state handlers, announces presence and stores the connection under the
        /// session id.
        /// </summary>
        public void InitXmppClient(string sessionId, string userName,string password)
        {
            Logger.Debug(">> InitXmppClient");
            // Host is the configured server name, a dot, then the domain name.
            var server = _xmppServer + "." + _xmppDomain;
            // The machine name goes into the resource, so connections from different hosts for the
            // same user stay apart.
            var resource = @"DornenoKcsOn" + Environment.MachineName;
            Jid jid = new Jid(userName, server, resource);
            // The lock serialises logins and also keeps KeepLive from iterating the dictionary
            // while a connection is added here. Logout removes entries under the same lock.
            lock (_xmppConnections)
            {
                XmppClientConnection connection = new XmppClientConnection(jid.Server);
                // Cleared before Open so that a login signalled for an earlier connection cannot
                // end this wait early.
                _xmppLoggedIn = false;

                connection.OnLogin += _xcc_OnLogin;
                connection.Open(jid.User, password, resource);
                DateTime dt = DateTime.Now;
                
                // Polls every 50 ms; after ten seconds it moves on even if no login was signalled.
                // The result is then decided by connection.Authenticated, not by the flag.
                while (!_xmppLoggedIn && DateTime.Now.Subtract(dt).TotalSeconds < 10)
                    Thread.Sleep(50);

                if (connection.Authenticated)
                {
                    // Messages whose bare JID matches the user are routed to XmppMessageCallBack;
                    // OnMessage below also passes messages on, and both paths end in
                    // OnXmppMessage.
                    connection.MessageGrabber.Add(jid, new BareJidComparer(), XmppMessageCallBack, null);
                    connection.OnMessage += _xmppConnection_OnMessage;
                    connection.OnError += _xmppConnection_OnError;
                    connection.OnXmppConnectionStateChanged += _xmppConnection_OnXmppConnectionStateChanged;
                    connection.OnPresence += _xmppConnection_OnXmppPresenceChanged;

                    // An available presence with "Online" status marks the agent as reachable to
                    // the XMPP server.
                    Presence presence = new Presence(ShowType.chat, "Online");
                    presence.Type = PresenceType.available;
                    connection.Send(presence);
                    
                    Logger.Debug("XmppClient authenticated and presence set");
                    // A connection is stored only when authenticated; a failed one is closed
                    // and dropped here, and Logout and KeepLive never see it.
                    _xmppConnections[sessionId] = connection;
                }
                else
                {
                    Logger.Debug("XmppClient not authenticated after init");
                    connection.Close();
                }
            }
            Logger.Debug("<< InitXmppClient");
        }

        /// <summary>
        /// Adapter so that grabbed messages take the same parsing path as OnMessage.
        /// </summary>
        private void XmppMessageCallBack(object sender, Message msg, object data)
        {
            OnXmppMessage(msg.InnerXml);
        }

        private void _xmppConnection_OnXmppConnectionStateChanged(object sender, XmppConnectionState state)
        {
            Logger.Debug("New connection state: " + state);
        }

        void _xmppConnection_OnXmppPresenceChanged(object sender, Presence presence)
        {
            Logger.Debug("Received the presence : " + presence.From.User + " & " + presence.From.Server + " & " + presence.Type);
         }
        
        private void _xmppConnection_OnError(object sender, Exception ex)
        {
            Logger.Debug("XMPP Error: " + ex.Message);
            Logger.Debug("XMPP Stack: " + ex.StackTrace);
        }

        private void _xmppConnection_OnMessage(object sender, Message msg)
        {
            OnXmppMessage(msg.InnerXml);
        }

        /// <summary>
        /// Unwraps a pubsub notification: the user name comes from the items node URL, and the
        /// notification text is itself an XML document. An Update holding a Dialog is mapped from
        /// its state to a dialer event; an Update holding a User is raised as UserStatusUpdated.
        /// Every parse or handling error is logged with the raw XML and not thrown.
        /// </summary>
        public void OnXmppMessage(string xml)
        {
            Logger.Debug(">> OnXmppMessage");
            try
            {
                // Written before parsing, so even messages that fail to load are kept on disk.
                LogCiscoMessage(xml);
                var document = new XmlDocument();
                // InnerXml is the message's child markup and must form a single-rooted document,
                // or LoadXml throws and the catch below logs it.
                document.LoadXml(xml);
                var xnm = new XmlNamespaceManager(document.NameTable);
                xnm.AddNamespace("je", "http://jabber.org/protocol/pubsub#event");
                xnm.AddNamespace("ps", "http://jabber.org/protocol/pubsub");
                Logger.Debug("XMPP Message XML loaded: " + document.OuterXml);
                if (document.ChildNodes.Count > 0)
                {
                    // The ps prefix maps to the pubsub namespace registered above; with no
                    // notification element the message is ignored.
                    var notifications = document.SelectNodes(@"//ps:notification", xnm);
                    if (notifications != null && notifications.Count > 0)
                    {
                        string userName = GetUserNameFromNotificationEvent(document, xnm);
                        Logger.DebugFormat("Notification event for user {0}", userName);

                        var eventDocument = new XmlDocument();
                        // Only the first notification is used; its inner text is escaped XML,
                        // loaded as a separate document.
                        eventDocument.LoadXml(notifications[0].InnerText);

                        // Root elements other than Update are ignored.
                        if (string.Compare(eventDocument.FirstChild.Name, "UPDATE", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // XPath names are case-sensitive, so both spellings are tried in turn.
                            var dialogElements = eventDocument.SelectNodes("//Dialog");
                            if(dialogElements == null || dialogElements.Count == 0)
                            {
                                dialogElements = eventDocument.SelectNodes("//dialog");
                            }

                            if (dialogElements != null && dialogElements.Count > 0)
                            {
                                Logger.Debug(dialogElements[0].OuterXml);

                                // Only the first dialog element is turned into a Dialog; others in
                                // the same update are not processed.
                                var dialog = new Dialog(dialogElements[0].OuterXml);
                                // The extension is found from the user name taken from the node
                                // URL, not from the dialog's addresses.
                                dialog.InvolvedExtension = CallManager.GetExtensionForUserName(userName);
                                Logger.DebugFormat("Dialog involvedExtension {0} - {1}", dialog.InvolvedExtension.Id, dialog.InvolvedExtension.LoginName);

                                Logger.Debug("FROM: " + dialog.FromAddress + " TO: " + dialog.ToAddress + " STATE: " + dialog.State);

                                // Dialogs where neither end is a monitored extension, or whose
                                // state could not be read, raise nothing.
                                if ((CallManager.IsMonitoredExtension(dialog.FromAddress) || CallManager.IsMonitoredExtension(dialog.ToAddress)) && dialog.State != null)
                                {
                                    switch ((DialogState)dialog.State)
                                    {
                                        case DialogState.UNKNOWN:
                                            Logger.Error("Dialog state is UNKNOWN, can not handle event.");
                                            break;
                                        case DialogState.INITIATING:
                                        case DialogState.INITIATED:
                                            // Call started.
                                            if (CallManager.IsMonitoredExtension(dialog.FromAddress))
                                            {
                                                #region Patch postcall issue
                                                // Checked before Dialing is raised, so an initiating
                                                // dialog with a dropped participant is reported as
                                                // terminated instead.
                                                if (dialog.Participants != null && dialog.Participants.Any(p => p.State == ParticipantState.DROPPED))
                                                {
                                                    // A participant is dropped while initiating: the call is forwarded.
                                                    RaiseDialEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.CallTerminated);
                                                }
                                                else
                                                {
                                                    RaiseDialEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.Dialing);
                                                }
                                                #endregion
                                            }
                                            break;
                                        case DialogState.ALERTING:
                                            // Only the receiving side decides an alert; an alert
                                            // seen for the calling extension is ignored.
                                            if (CallManager.IsMonitoredExtension(dialog.ToAddress))
                                            {
                                                DetermineAlertingCallState(dialog, dialogElements[0].OuterXml);
                                            }
                                            break;
                                        // No event here; the ACTIVE update that follows reports
                                        // the connection.
                                        case DialogState.ACCEPTED: // Happens after receiver answered.
                                            break;
                                        case DialogState.ACTIVE:
                                            // Call connected.
                                            DetermineActiveCallState(dialog);
                                            break;
                                        case DialogState.DROPPED:
                                            //Call terminated.
                                            if (dialog.Participants != null && dialog.Participants.Any(p => p.State == ParticipantState.DROPPED))
                                            {
                                                // A transfer dialog whose participants are all
                                                // DROPPED raises nothing. With two participants and
                                                // only one dropped, CallTerminated is raised as for
                                                // other dialogs.
                                                if (dialog.CallType.Equals("TRANSFER", StringComparison.OrdinalIgnoreCase))
                                                {
                                                    if (dialog.Participants.Count(p => p.State == ParticipantState.DROPPED) == dialog.Participants.Count)
                                                    {
                                                        Logger.Debug("Ignoring dropped event for transfer dialog.");
                                                        break;
                                                    }
                                                }
                                                RaiseDialEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.CallTerminated);
                                            }
                                            break;
                                        // Raised without any check of the participants.
                                        case DialogState.FAILED:
                                            RaiseDialEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.CallFailed);
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                Logger.Debug("XMPP Update event loaded: " + eventDocument.OuterXml);
                                // Reached when an Update has no dialog; User is tried in both
                                // spellings, as for Dialog above.
                                var userElements = eventDocument.SelectNodes("//User");
                                if(userElements == null || userElements.Count == 0)
                                {
                                    userElements = eventDocument.SelectNodes("//user");
                                }

                                if (userElements != null && userElements.Count > 0)
                                {
                                    Logger.DebugFormat("Received user update event : {0}", userElements[0].OuterXml);
                                    // The User is disposed right after the raise, so handlers must
                                    // read it during the event.
                                    using (User user = new User(userElements[0].OuterXml))
                                    {
                                        //This is a user state update
                                        RaiseDialEvent(user, Dorneno.Kcs.Phone.Cisco.DialerEvent.UserStatusUpdated);
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                Logger.Error("Error in OnXmppMessage, Xml received : " + xml);
            }

            Logger.Debug("<< OnXmppMessage");
        }

        /// <summary>
        /// Saves each raw message as its own file when a log directory is configured. Write errors
        /// are only logged, so message handling goes on.
        /// </summary>
        private void LogCiscoMessage(string xml)
        {
            if (!string.IsNullOrEmpty(AppSettings.CiscoLogDirectory))
            {
                try
                {
                    if (!Directory.Exists(AppSettings.CiscoLogDirectory))
                    {
                        Directory.CreateDirectory(AppSettings.CiscoLogDirectory);
                    }
                    // The timestamp orders the files, and the GUID keeps two names apart when they
                    // fall within the same timestamp.
                    File.WriteAllText(Path.Combine(AppSettings.CiscoLogDirectory, String.Format("{0:yyyy-MM-dd HHmmss_FFFFFFF} - {1}.xml", DateTime.Now, Guid.NewGuid())), xml);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }
        }

        /// <summary>
        /// Takes the node attribute of the first items element, in the pubsub event namespace, and
        /// pulls the user name from it; returns an empty string when the document is null or has no
        /// items element.
        /// </summary>
        public static string GetUserNameFromNotificationEvent(XmlDocument eventXml, XmlNamespaceManager xnm)
        {
            var retVal = string.Empty;
            if (eventXml != null)
            {
                var items = eventXml.SelectNodes(@"//je:items", xnm);
                if (items != null && items.Count > 0)
                {
                    retVal = GetUserNameFromUpdateEventUrl(items[0].Attributes["node"].Value);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Extracts username from finesse event sent in the format ../finesse/api/{User}/username/....
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetUserNameFromUpdateEventUrl(string url)
        {
            // An empty or null URL gives an empty string.
            var retVal = string.Empty;
            if (!string.IsNullOrEmpty(url))
            {
                // The marker is 18 characters long. For "/finesse/api/User/1001/Dialogs" the start
                // is just after it, the remainder is "1001/Dialogs", and the cut at the next slash
                // leaves "1001".
                var startIndex = url.IndexOf("/finesse/api/User/", StringComparison.OrdinalIgnoreCase) + "/finesse/api/User/".Length;
                retVal = url.Substring(startIndex);
                var endIndex = retVal.IndexOf('/');
                // With no further slash, as in "/finesse/api/User/1001", the remainder "1001" is
                // returned whole.
                if(endIndex > 0)
                {
                    retVal = retVal.Substring(0, endIndex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Turns an ACTIVE dialog into a dialer event. For calls other than consults the order
        /// decides: the agent dropped or in wrap-up, then any held participant, then the agent
        /// alerting, then any active participant. A consult is reported as connected only when
        /// exactly two valid participants are active.
        /// </summary>
        private void DetermineActiveCallState(Dialog dialog)
        {
            var participants = ReturnValidParticipants(dialog);
            // The call type is compared in upper case, so both "CONSULT_CALL" and "CONSULT" take
            // the consult branch.
            if (!(dialog.CallType.ToUpperInvariant() == "CONSULT_CALL" || dialog.CallType.ToUpperInvariant() == "CONSULT")) 
            {
                if (participants != null)
                {
                    // The agent's own state takes priority, so a dropped agent is reported as
                    // terminated even when others are still active.
                    var participantState = dialog.GetInvolvedAgentParticipantState();
                    // A held participant is tested before active ones, so a dialog with one held
                    // and one active participant raises PutOnHold.
                    if (participantState == ParticipantState.DROPPED || participantState == ParticipantState.WRAP_UP)
                    {
                        Logger.Debug("DetermineActiveCallState : dropped or wrap up state");
                        RaiseDialEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.CallTerminated);
                    }
                    else if (participants.Count(p => p.State == ParticipantState.HELD) > 0)
                    {
                        Logger.Debug("DetermineActiveCallState : held state");
                        RaiseDialEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.PutOnHold);
                    }
                    else if (participantState == ParticipantState.ALERTING)
                    {
                        Logger.Debug("DetermineActiveCallState : agent alerting state");
                        RaiseDialEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.IncomingCall);
                    }
                    else if (participants.Any(p => p.State == ParticipantState.ACTIVE))
                    {
                        Logger.Debug("DetermineActiveCallState : Active state");
                        // A call marked warm_consult is one whose held leg WarmTransfer asked to
                        // retrieve. Its ACTIVE update starts the consult call instead of reporting
                        // Connected.
                        var callDto = CallManager.FindCallByDialog(dialog);
                        // The dialog just received becomes the call's current reference, so the
                        // consult request goes to its URL.
                        if (callDto != null && callDto.Status == CallStatusEnum.warm_consult)
                        {
                            Logger.Debug("DetermineActiveCallState : Found calldto");
                            callDto.CurrentCallReference = dialog;
                            string sessionId = CallManager.GetSessionIdFromCallDto(callDto);
                            WarmTransferAfterUnhold(sessionId, callDto);
                        }
                        else
                        {
                            RaiseDialEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.Connected);
                        }
                    }
                }
                else
                {
                    Logger.Debug("DetermineActiveCallState : participants not found - connected");
                    RaiseDialEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.Connected);
                }
            }
            else
            {
                // Here we connect to the colleague .
                if (participants != null)
                {
                    // In case of consult, there are only 2 active particpants when agent connected to consult end.
                    if (participants.Count(p => p.State == ParticipantState.ACTIVE) == 2)
                    {
                        // With any other count of active participants, for example while the
                        // consulted party is still ringing, nothing is raised.
                        RaiseDialEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.Connected);
                    }
                }
            }
        }

        /// <summary>
        /// Turns an ALERTING dialog into IncomingCall when the agent itself is alerting, or into
        /// CallTerminated when the agent has dropped or is in wrap-up. Other agent states are only
        /// logged. With no valid participants it raises IncomingCall.
        /// </summary>
        private void DetermineAlertingCallState(Dialog dialog, string dialogXml)
        {
            var participants = ReturnValidParticipants(dialog);
            if (participants != null)
            {
                // The agent's own participant state is used here, not the dialog state, which is
                // ALERTING in every case.
                var involvedExtensionState = dialog.GetInvolvedAgentParticipantState();
                if(involvedExtensionState == ParticipantState.DROPPED || involvedExtensionState == ParticipantState.WRAP_UP)
                {
                    Logger.Debug("DetermineAlertingCallState : Dropped or wrap up state");
                    RaiseDialEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.CallTerminated);
                }
                else if (involvedExtensionState == ParticipantState.ALERTING)
                {
                    Logger.Debug("DetermineAlertingCallState : Alert state");
                    RaiseDialEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.IncomingCall);

                    // Cisco sometimes does not send call terminated event when transfer/consult falls back to original call . So we set it manually on alerting.
                    if (!string.IsNullOrEmpty(dialog.PreviousAddress))
                    {
                        Logger.Debug("Found previous calling address : " + dialog.PreviousAddress + " sending terminated event");
                        // A separate Dialog is built from the same XML, so the dialog just raised
                        // as incoming keeps its addresses; the copy points only at the earlier
                        // number.
                        var tDialog = new Dialog(dialogXml);
                        tDialog.ToAddress = dialog.PreviousAddress;
                        tDialog.FromAddress = "";
                        RaiseDialEvent(tDialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.CallTerminated);
                    }
                }
                else
                {
                    Logger.DebugFormat("Ignoring alerting dialog state because agent involved extension agent state is {0}", involvedExtensionState);
                }
            }
            else
            {
                // With no valid participants the alert is reported as incoming anyway.
                Logger.Debug("DetermineAlertingCallState : participants not found - alerting");
                RaiseDialEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.IncomingCall);
            }
        }

        /// <summary>
        /// Drops participants whose address looks like a transfer group number: nine characters
        /// beginning with "9001", e.g. "900112345", when it neither starts with "+" nor is a
        /// monitored extension. Every other participant is kept, empty addresses included. Returns
        /// null when the dialog, its participants or the filtered list is empty, and the unfiltered
        /// list if the filtering throws.
        /// </summary>
        private List<Participant> ReturnValidParticipants(Dialog dialog)
        {
            try
            {
                int confTransfNumLength = 9;
                string confTransfNumPrefix = "9001";

                if (dialog != null)
                {
                    if (dialog.Participants != null && dialog.Participants.Count > 0)
                    {
                        List<Participant> validParticipants = new List<Participant>();

                        // Find valid participants and add to list.
                        foreach (var loop in dialog.Participants)
                        {
                            // Starts as valid, so any address matching none of the rules below is
                            // kept.
                            bool validNumber = true;

                            // Contact center numbers begin with a '+'.
                            if (!string.IsNullOrEmpty(loop.MediaAddress) && loop.MediaAddress.StartsWith("+", StringComparison.OrdinalIgnoreCase))
                            {
                                validNumber = true;
                            }
                            // Extension numbers are listed in MonitoredExtensions.
                            else if (!string.IsNullOrEmpty(loop.MediaAddress) && CallManager.IsMonitoredExtension(loop.MediaAddress))
                            {
                                validNumber = true;
                            }
                            // Transfer group numbers are rejected.
                            else if (
                                !string.IsNullOrEmpty(loop.MediaAddress) &&
                                confTransfNumLength > 0 &&
                                !string.IsNullOrEmpty(confTransfNumPrefix) &&
                                loop.MediaAddress.Length == confTransfNumLength &&
                                loop.MediaAddress.StartsWith(confTransfNumPrefix, StringComparison.OrdinalIgnoreCase))
                            {
                                // Reached only for addresses not caught by the two rules above, so
                                // a monitored extension of the same form is still kept.
                                validNumber = false;
                                Logger.DebugFormat("Number {0} recognised as invalid group number and is ignored", loop.MediaAddress);
                            }

                            if (validNumber)
                            {
                                validParticipants.Add(loop);
                            }
                        }

                        // An empty result becomes null; callers treat null as "no participants".
                        if (validParticipants.Count > 0)
                        {
                            return validParticipants;
                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return dialog.Participants;
            }
        }

        /// <summary>
        /// Logs and raises the event in one step; the state machine above raises through here, the
        /// call-control methods call DialerEvent directly.
        /// </summary>
        private void RaiseDialEvent(object dialog, DialerEvent newState)
        {
            Logger.DebugFormat("Raising dialevent '{0}'", newState);
            DialerEvent(dialog, newState, "");
        }

        /// <summary>
        /// Only sets the shared flag that the wait loop in InitXmppClient polls.
        /// </summary>
        void _xcc_OnLogin(object sender)
        {
            _xmppLoggedIn = true;
            Logger.Debug("XMPP Login");
        }

        /// <summary>
        /// Sends ANSWER for the call's current dialog on behalf of the session's extension. Does
        /// nothing when the session is unknown or the extension has no call with a dialog.
        /// </summary>
        public void AnswerIncomingCall(string sessionId)
        {
            Logger.Debug(">>AnswerIncomingCall");
            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                var ext = CallManager.MonitoredExtensions[sessionId];
                var call = CallManager.FindCall(ext.Id);
                if (call !=null && call.CurrentCallReference != null)
                {
                    Logger.Info("Doing AnswerIncomingCall");
                    var dialog = call.CurrentCallReference as Dialog;
                    // A new Dialog carries only the action and target, so none of the stored
                    // dialog's fields are sent in the body.
                    var dlg = new Dialog();
                    dlg.RequestedAction = "ANSWER";
                    dlg.TargetMediaAddress = ext.Id;
                    PutFinesseObject(sessionId, dialog.Url, dlg);
                    // Raised right after the request, without waiting for the XMPP update that
                    // confirms the answer.
                    DialerEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.IncomingCallAccepting, "");
                }
            }
            Logger.Debug("<<AnswerIncomingCall");
        }

        /// <summary>
        /// Starts a consult call to the number from the current dialog and reports
        /// ColdTransferStarted. The request is the same CONSULT_CALL that WarmTransfer sends.
        /// </summary>
        public void ColdTransfer(string sessionId, string number)
        {
            Logger.Debug(">>ColdTransfer");
            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                var ext = CallManager.MonitoredExtensions[sessionId];
                var call = CallManager.FindCall(ext.Id);
                if (call != null && call.CurrentCallReference != null)
                {
                    Logger.Info("Doing ColdTransfer");
                    var dialog = call.CurrentCallReference as Dialog;
                    // The stored dialog itself is changed and sent, so its ToAddress stays set to
                    // the number afterwards.
                    dialog.RequestedAction = "CONSULT_CALL";
                    dialog.ToAddress = number;
                    dialog.TargetMediaAddress = ext.Id;
                    PutFinesseObject(sessionId, dialog.Url, dialog);
                    DialerEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.ColdTransferStarted, "");
                }
            }
            Logger.Debug("<<ColdTransfer");
        }

        /// <summary>
        /// Replaces any call tracked for the extension with a new outgoing call in the requested
        /// state, then POSTs MAKE_CALL to the user's Dialogs collection. No event is raised here;
        /// the INITIATING update raises Dialing.
        /// </summary>
        public void DialNumber(string sessionId, string number)
        {
            Logger.Debug(">>DialNumber");

            try
            {
                if (!string.IsNullOrEmpty(sessionId) && !string.IsNullOrEmpty(number) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                {
                    var ext = CallManager.MonitoredExtensions[sessionId];

                    if (ext != null)
                    {
                        // Only one call per extension is tracked, so an earlier call is removed
                        // before the new one is added.
                        var call = CallManager.FindCall(ext.Id);
                        if (call != null)
                        {
                            CallManager.Calls.Remove(call);
                        }

                        // Find the responsible user, to keep track of the state, and then add to call manager.
                        call = CallManager.CreateCallDto(ext.Id, number, CallStatusEnum.requested);
                        // Marked outgoing before the call is added, so handlers see the direction
                        // as soon as events arrive.
                        call.CallType = CallType.outgoing;
                        CallManager.Calls.Add(call);

                        // Creating a call uses POST on the collection, while actions on an
                        // existing call use PUT on the dialog's URL.
                        var url = "User/" + ext.LoginName + "/Dialogs";
                        var dlg = new Dialog();
                        dlg.FromAddress = ext.Id;
                        dlg.ToAddress = number;
                        dlg.RequestedAction = "MAKE_CALL";

                        PostFinesseObject(sessionId, url, dlg);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            Logger.Debug("<<DialNumber");
        }

        
        /// <summary>
        /// Sends a body to a relative URL with the session's credentials and blocks until the reply
        /// has been read. The result is only logged; errors, including failed tasks, are logged and
        /// not thrown, so callers cannot tell whether the request succeeded.
        /// </summary>
        private void PostFinesseObject(string sessionId, string url, HttpContent c)
        {
            try
            {
                // Adds the XML content type only when the content does not already carry one.
                if (!c.Headers.Contains("Content-type"))
                    c.Headers.Add("Content-type", "application/xml");

                string responseContent = null;
                using (HttpClient httpClient = GetHttpClientForCurrentSession(sessionId))
                {
                    var task = httpClient.PostAsync(url, c);
                    task.Wait();
                    var response = task.Result;
                    var readTask = response.Content.ReadAsStringAsync();
                    readTask.Wait();
                    responseContent = readTask.Result;

                    // Called only so that a 503 still triggers the server-down publication.
                    HttpResponseSuccessfull(response);
                }

                Logger.Debug(responseContent);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Same as PostFinesseObject but with PUT, which is what user state changes and dialog
        /// actions use.
        /// </summary>
        private void PutFinesseObject(string sessionId, string url, HttpContent c)
        {
            try
            {
                if (!c.Headers.Contains("Content-type"))
                    c.Headers.Add("Content-type", "application/xml");
                string responseContent = "";
                using (HttpClient httpClient = GetHttpClientForCurrentSession(sessionId))
                {
                    var task = httpClient.PutAsync(url, c);
                    task.Wait();
                    var response = task.Result;
                    var readTask = response.Content.ReadAsStringAsync();
                    readTask.Wait();
                    responseContent = readTask.Result;

                    // The result is ignored here too; only a 503 has an effect, through the
                    // server-down publication.
                    HttpResponseSuccessfull(response);
                }

                Logger.DebugFormat("Result from http put: {0}", responseContent);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Sends HOLD on the current dialog for the session's extension and raises PuttingOnHold.
        /// The PutOnHold event follows later from the ACTIVE update with a held participant.
        /// </summary>
        public void HoldCall(string sessionId)
        {
            Logger.Debug(">>Hold call");
            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                var ext = CallManager.MonitoredExtensions[sessionId];
                var Call = CallManager.FindCall(ext.Id);
                if (Call != null && Call.CurrentCallReference != null)
                {
                    var dialog = Call.CurrentCallReference as Dialog;
                    // The stored dialog is changed and sent whole, unlike Answer or Resume, which
                    // send a new Dialog.
                    dialog.RequestedAction = "HOLD";
                    dialog.TargetMediaAddress = ext.Id;
                    PutFinesseObject(sessionId, dialog.Url, dialog);
                    DialerEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.PuttingOnHold, "");
                }
            }
            Logger.Debug("<<Hold call");
        }

        public void RejectIncomingCall(string sessionId)
        {
        }

        /// <summary>
        /// Looks up the call's current dialog and passes it to the private overload; nothing
        /// happens when no call or dialog is stored.
        /// </summary>
        public void ResumeCall(string sessionId)
        {
            Logger.Debug(">>Resume call");
            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                var ext = CallManager.MonitoredExtensions[sessionId];
                var Call = CallManager.FindCall(ext.Id);
                if (Call != null && Call.CurrentCallReference != null)
                {
                    var dialog = Call.CurrentCallReference as Dialog;
                    ResumeCall(sessionId, ext.Id, dialog);
                }
            }
            Logger.Debug("<<Resume call");
        }

        /// <summary>
        /// Sends RETRIEVE on the held dialog's URL for the given extension.
        /// </summary>
        private void ResumeCall(string sessionId, string ownNumber, Dialog heldCall)
        {
            var dlg = new Dialog();
            dlg.RequestedAction = "RETRIEVE";
            dlg.TargetMediaAddress = ownNumber;
            PutFinesseObject(sessionId, heldCall.Url, dlg);
            // The event carries the new request Dialog, not the held dialog, so handlers get no
            // addresses or URL from it.
            DialerEvent(dlg, Dorneno.Kcs.Phone.Cisco.DialerEvent.Resuming, "");
        }

        /// <summary>
        /// Drops the secondary dialog when one exists, otherwise the primary. After a secondary
        /// drop the call goes back to held, as the consulted leg ends and the first leg stays on
        /// hold; after a primary drop it becomes released.
        /// </summary>
        public void TerminateCall(string sessionId)
        {
            Logger.Debug(">>Terminate call");

            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                var ext = CallManager.MonitoredExtensions[sessionId];
                var Call = CallManager.FindCall(ext.Id);

                if (Call != null && Call.CurrentCallReference != null)
                {
                    Dialog dialog;
                    var returnedStatus = CallStatusEnum.released; // Use this to determine CallStatus, after hanging up a normal call.

                    // A secondary reference exists during a consult or conference, so hanging up
                    // ends that leg instead of the original call.
                    if (Call.SecondaryCallReference != null)
                    {
                        dialog = Call.SecondaryCallReference as Dialog;
                        Logger.Debug("  Terminating secondary call, status " + dialog.State);

                        returnedStatus = CallStatusEnum.held; // Use this to determine CallStatus, after cancelling a consult, or hanging up a conference call.
                    }
                    else
                    {
                        dialog = Call.CurrentCallReference as Dialog;
                        Logger.Debug("  Terminating primary call, status " + dialog.State);
                    }

                    // Filled so that handlers of the Terminating event can tell which extension
                    // dropped the call.
                    if (dialog.InvolvedExtension == null)
                    {
                        dialog.InvolvedExtension = ext;
                    }

                    TerminateCall(sessionId, ext.Id, dialog);

                    // Cleared in both cases so that the next hang-up targets the primary dialog.
                    Call.SecondaryCallReference = null;
                    Call.Status = returnedStatus;
                }
            }

            Logger.Debug("<<Terminate call");
        }

        /// <summary>
        /// Sends DROP on the dialog's URL for the given extension and raises Terminating with the
        /// original dialog. The reference is cast with as, so it must be a Dialog.
        /// </summary>
        public void TerminateCall(string sessionId, string ownExtensionId, object callReference)
        {
            var dialog = callReference as Dialog;
            var dlg = new Dialog();
            dlg.RequestedAction = "DROP";
            dlg.TargetMediaAddress = ownExtensionId;
            PutFinesseObject(sessionId, dialog.Url, dlg);
            DialerEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.Terminating, "");
        }

        /// <summary>
        /// The same as TerminateCall, with any exception logged instead of thrown.
        /// </summary>
        public void CancelCall(string sessionId)
        {
            try
            {
                Logger.Debug(">>Cancel call");
                TerminateCall(sessionId);
                Logger.Debug("<<Cancel call");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Runs in steps over several calls. With a secondary dialog present it completes the
        /// transfer. With the call on hold it retrieves it first and stores the target number; the
        /// consult then starts from the ACTIVE update. Otherwise it starts the consult call at
        /// once.
        /// </summary>
        public void WarmTransfer(string sessionId, string number)
        {
            try
            {
                Logger.Debug(">>WarmTransfer");

                if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
                {
                    string ext = CallManager.MonitoredExtensions[sessionId].Id;
                    var Call = CallManager.FindCall(ext);
                    if (Call != null && Call.CurrentCallReference != null)
                    {
                        Logger.Debug(Call.Id + ": CurrentCallReference != null");
                    }
                    if (Call != null && Call.SecondaryCallReference != null)
                    {
                        Logger.Debug(Call.Id + " SecondaryCallReference != null");
                    }
                    // Both references must exist before any transfer step; otherwise only the log
                    // lines above are written.
                    if (Call != null && Call.CurrentCallReference != null)
                    {
                        // A second dialog means the consult is already running, so this call
                        // completes the transfer.
                        if (Call.SecondaryCallReference != null)
                        {
                            Logger.Debug("sending to WarmTransferEnd");
                            WarmTransferEnd(sessionId, Call.CurrentCallReference, Call.SecondaryCallReference);
                        }
                        else
                        {
                            // A consult cannot start from a held call here, so the call is marked
                            // warm_consult and retrieved; DetermineActiveCallState then sees that
                            // status and calls WarmTransferAfterUnhold.
                            if(Call.Status == CallStatusEnum.held)
                            {
                                Call.Status = CallStatusEnum.warm_consult;
                                // Unhold the call now.
                                Logger.Debug("Unholding a call in warm transfer");
                                var dialog = Call.CurrentCallReference as Dialog;
                                var dlg = new Dialog();
                                dlg.RequestedAction = "RETRIEVE";
                                dlg.TargetMediaAddress = ext;
                                PutFinesseObject(sessionId, dialog.Url, dlg);

                                // Overwrites an earlier target for the same extension, so only the
                                // latest number is consulted.
                                if (ExtensionTransfer.ContainsKey(ext))
                                {
                                    ExtensionTransfer[ext] = number;
                                }
                                else
                                {
                                    ExtensionTransfer.Add(ext, number);
                                }
                            }
                            else
                            {
                                // Marked warm_consult before the request, as a later ACTIVE update
                                // for this call is routed through WarmTransferAfterUnhold by that
                                // status.
                                Call.CallType = CallType.outgoing;
                                var dialog = Call.CurrentCallReference as Dialog;
                                Call.Status = CallStatusEnum.warm_consult;
                                dialog.RequestedAction = "CONSULT_CALL";
                                dialog.ToAddress = number;
                                dialog.TargetMediaAddress = ext;
                                Logger.Debug("Consultation call info : " + dialog.RequestedAction + " : " + dialog.ToAddress + " : " + dialog.TargetMediaAddress + " : " + dialog.Url);
                                PutFinesseObject(sessionId, dialog.Url, dialog);
                                DialerEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.WarmTransferStarted, "");

                            }
                        }
                    }
                }
                
                Logger.Debug("<<WarmTransfer");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Second step of a warm transfer that began on a held call: sends CONSULT_CALL on the
        /// call's current dialog to the number stored by WarmTransfer. That number is stored under
        /// the extension id and read here under callDto.Id, so the two must match or the indexer
        /// throws.
        /// </summary>
        public void WarmTransferAfterUnhold(string sessionId, CallDto callDto)
        {
            Logger.Debug("WarmTransferAfterUnhold");
            Logger.Debug("ConsultationCall");
            if (callDto != null)
            {
                callDto.CallType = CallType.outgoing;
                var dialog = callDto.CurrentCallReference as Dialog;
                dialog.RequestedAction = "CONSULT_CALL";
                // Indexer access, so a missing entry throws KeyNotFoundException to the caller
                // instead of being skipped.
                dialog.ToAddress = ExtensionTransfer[callDto.Id];
                dialog.TargetMediaAddress = CallManager.MonitoredExtensions[sessionId].Id; ;
                Logger.Debug("Consultation call info : " + dialog.RequestedAction + " : " + dialog.ToAddress + " : " + dialog.TargetMediaAddress + " : " + dialog.Url);
                PutFinesseObject(sessionId, dialog.Url, dialog);
                DialerEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.WarmTransferStarted, "");
            }
        }

        /// <summary>
        /// Sends TRANSFER on the held dialog's URL, joining the held caller with the consulted
        /// party. The consulted dialog is passed in but not used in the request.
        /// </summary>
        public void WarmTransferEnd(string sessionId, object heldDialog, object consultedDialog)
        {
            Logger.Debug(">>WarmTransferEnd");
            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                // A new Dialog carries only the action and the session's extension id as target.
                var dlg = new Dialog();
                dlg.RequestedAction = "TRANSFER";
                dlg.TargetMediaAddress = CallManager.MonitoredExtensions[sessionId].Id;
                var dialog = heldDialog as Dialog;
                PutFinesseObject(sessionId, dialog.Url, dlg);
                DialerEvent(dialog, Dorneno.Kcs.Phone.Cisco.DialerEvent.Transferring, "");
            }
            Logger.Debug("<<WarmTransferEnd");
        }

        /// <summary>
        /// Ends the session's XMPP connection; an unknown or empty session id does nothing.
        /// Credentials stay in their dictionary.
        /// </summary>
        public void Logout(string sessionId)
        {
            Logger.Debug(">>Logout");

            // Handlers are detached, the connection is closed and the entry removed.
            lock (_xmppConnections)
            {
                if (!string.IsNullOrEmpty(sessionId) && _xmppConnections.ContainsKey(sessionId))
                {
                    _xmppConnections[sessionId].OnMessage -= _xmppConnection_OnMessage;
                    _xmppConnections[sessionId].OnError -= _xmppConnection_OnError;
                    _xmppConnections[sessionId].OnXmppConnectionStateChanged -= _xmppConnection_OnXmppConnectionStateChanged;
                    _xmppConnections[sessionId].OnPresence -= _xmppConnection_OnXmppPresenceChanged;
                    _xmppConnections[sessionId].Close();
                    _xmppConnections.Remove(sessionId);
                }
            }
            Logger.Debug("<<Logout");
        }

        /// <summary>
        /// Maps Ready to READY and every other value to NOT_READY, then PUTs the state with the
        /// extension id to the user. The result is true once the request has been sent, because
        /// PutFinesseObject logs its own errors instead of throwing.
        /// </summary>
        public bool UpdatePhoneStatus(string sessionId, Core.Global.PhoneStatusEnum phoneStatusEnum)
        {
            Logger.Debug(">>UpdatePhoneStatus");

            bool isSet = false;
            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                var ext = CallManager.MonitoredExtensions[sessionId];
                try
                {
                    var usr = new User();
                    // Only two states are sent, so any status other than Ready makes the agent not
                    // ready.
                    usr.State = phoneStatusEnum == Core.Global.PhoneStatusEnum.Ready ? "READY" : "NOT_READY";
                    usr.Extension = ext.Id;
                    var url = "User/" + ext.LoginName;
                    PutFinesseObject(sessionId, url, usr);

                    isSet = true;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }
            Logger.Debug("<<UpdatePhoneStatus");
            return isSet;
        }

        /// <summary>
        /// Resends presence on every stored connection, under the same lock as login and logout. An
        /// exception stops the loop for the connections left in that pass and is only logged.
        /// </summary>
        public void KeepLive()
        {
            try
            {
                lock (_xmppConnections)
                {
                    // Reading by key inside the loop is allowed, since the dictionary is not
                    // changed during iteration while the lock is held.
                    foreach (var conn in _xmppConnections)
                    {
                        _xmppConnections[conn.Key].SendMyPresence();
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
       
        #region IDisposable Members

        /// <summary>
        /// Only suppresses finalization; connections and credentials are released only through
        /// Logout.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Logger.Debug("Disposing...");
                GC.SuppressFinalize(this);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        #endregion
    }
}
