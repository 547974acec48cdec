/*
 * Fetches a user's presence note, preferring the out-of-office note when it has text and otherwise
 * using the personal note. Credentials, platform and endpoint are static and shared by all
 * instances. GetNotes first checks the connection, re-running Init when the endpoint is not
 * Established. It then sends a one-shot presence query for the "note" category and blocks until
 * EndPresenceQuery signals _presenceReceived. Notifications that arrive during the query write
 * _currentNote, which GetNotes returns. Init terminates any existing endpoint before creating a
 * new one, and it logs errors instead of throwing them.
 */
using System;
using System.Net;
using System.Threading;
using Microsoft.Rtc.Collaboration;
using Microsoft.Rtc.Collaboration.Presence;
using Microsoft.Rtc.Signaling;
using log4net;

namespace Dorneno.Kcs.Employees.Lync
{
    public class LyncNote : ILyncNote
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(LyncNote));
        /// <summary>
        /// These static auto-reset events pair each Begin call in Init with one wait; the callbacks
        /// signal them in finally blocks.
        /// </summary>
        private static readonly AutoResetEvent _platformStartupCompleted = new AutoResetEvent(false);
        private static readonly AutoResetEvent _endpointInitCompletedEvent = new AutoResetEvent(false);
        private static string UserUri;
        private static string ServerFqdn;
        private static string UserName;
        private static string UserPassword;
        private static string UserDomain;

        private static CollaborationPlatform _platform;
        private static UserEndpoint _userEndPoint;
        /// <summary>
        /// This field carries the result from ReceiveNotificationEvent back to GetNotes after the
        /// wait.
        /// </summary>
        private string _currentNote;

        /// <summary>
        /// This per-instance event is released by EndPresenceQuery, so each instance waits only on
        /// its own queries.
        /// </summary>
        private readonly AutoResetEvent _presenceReceived = new AutoResetEvent(false);
        private string sipPrefix = "sip:";

        /// <summary>
        /// Leaves the static credentials as the other constructor last set them, or null if it
        /// never ran.
        /// </summary>
        public LyncNote()
        {
        }

        /// <summary>
        /// Overwrites the shared credentials for every instance. An existing endpoint is rebuilt
        /// with them only when CheckConnection finds it not Established.
        /// </summary>
        public LyncNote(string userUri, string serverFqdn, string username, string userpassword, string userdomain)
        {
            UserUri = userUri;
            ServerFqdn = serverFqdn;
            UserName = username;
            UserPassword = userpassword;
            UserDomain = userdomain;
        }

        private static UserEndpoint UserEndpoint
        {
            get
            {
                if (_userEndPoint == null)
                {
                    Init(UserUri, ServerFqdn, UserName, UserPassword, UserDomain);
                }

                return _userEndPoint;
            }
        }

        /// <summary>
        /// Uses its parameters but does not store them. Later reconnects from CheckConnection still
        /// use the static fields, so a direct call with other credentials lasts only until the next
        /// reconnect.
        /// </summary>
        public static void Init(string userUri, string serverFqdn, string username, string userpassword, string userdomain)
        {
            try
            {
                logger.Debug("Getting UserEndPoint Address");
                if (_platform == null)
                {
                    _platform = new CollaborationPlatform(new ClientPlatformSettings("Dorneno KCS", SipTransportType.Tls));
                    _platform.BeginStartup(EndPlatformStartup, _platform);
                    _platformStartupCompleted.WaitOne();
                }

                if (_userEndPoint != null)
                {
                    var oldEndpoint = _userEndPoint;
                    try
                    {
                        // The old endpoint is terminated synchronously, with Begin and End on the
                        // same thread, before it is replaced. A failure is logged and does not
                        // stop the replacement.
                        oldEndpoint.EndTerminate(oldEndpoint.BeginTerminate(null, null));
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("Exception " + ex);
                    }
                }

                var settings = new UserEndpointSettings(userUri, serverFqdn);
                var networkCredential = new NetworkCredential(username, userpassword, userdomain);
                settings.Credential = networkCredential;

                _userEndPoint = new UserEndpoint(_platform, settings);
                _userEndPoint.BeginEstablish(EndEndpointEstablish, _userEndPoint);
                // After this wait, a failed establish leaves _userEndPoint set to an endpoint that
                // is not established. CheckConnection then reports it as not Established.
                _endpointInitCompletedEvent.WaitOne();
                logger.Debug("Returing EndPoint Address");
            }
            catch (Exception ex)
            {
                // Any exception, including one from creating the platform, is logged and
                // swallowed. Callers can only see a failure through the endpoint's state.
                logger.Error(ex);
            }
        }

        private static void EndEndpointEstablish(IAsyncResult ar)
        {
            try
            {
                var localEndpoint = ar.AsyncState as LocalEndpoint;
                // If AsyncState is not a LocalEndpoint, the null dereference throws inside the
                // try, and it is logged like any other failure.
                localEndpoint.EndEstablish(ar);
            }
            catch (Exception ex)
            {
                logger.Debug("Exception While Establishing EndPoint is as follows " + ex);
            }
            finally
            {
                _endpointInitCompletedEvent.Set();
            }
        }

        private static void EndPlatformStartup(IAsyncResult ar)
        {
            try
            {
                var platform = ar.AsyncState as CollaborationPlatform;
                platform.EndStartup(ar);
            }
            catch (Exception ex)
            {
                logger.Debug("Exception " + ex);
                // Clearing the platform makes the next Init create and start a new one.
                _platform = null;
            }
            finally
            {
                _platformStartupCompleted.Set();
            }
        }

        public string GetNotes(string user)
        {
            // Resetting first means a null or empty user, a failed connection, or a query with no
            // note text all return "".
            _currentNote = string.Empty;
            if (!string.IsNullOrEmpty(user))
            {
                user = sipPrefix + user;
                logger.Debug("User Email Address after adding sipPrefix " + user);
                logger.Debug("Started fetching note...");
                // This may block while it re-establishes the endpoint. When it returns false, no
                // query is sent and the result stays empty.
                bool isconnectionAlive = CheckConnection();
                if (isconnectionAlive)
                {
                    // The endpoint is passed as AsyncState so EndPresenceQuery ends the query on
                    // the same endpoint object. Only the "note" category is requested.
                    UserEndpoint.PresenceServices.BeginPresenceQuery(new[] { user }, new[] { "note" },
                                                                     ReceiveNotificationEvent, EndPresenceQuery, UserEndpoint);
                    // There is no timeout; the wait ends when the finally block in
                    // EndPresenceQuery runs, so a failed query also releases it.
                    _presenceReceived.WaitOne();
                }
                logger.Debug("Done with fetching note...");
            }
            return _currentNote;
        }

        private void ReceiveNotificationEvent(object sender, RemotePresentitiesNotificationEventArgs evt)
        {
            logger.Debug("Received Notification");
            if (evt != null && evt.Notifications != null)
            {
                foreach (var presentityNotification in evt.Notifications)
                {
                    // Entries without a presentity URI are skipped and leave the current note
                    // unchanged.
                    if (!string.IsNullOrEmpty(presentityNotification.PresentityUri))
                    {
                        logger.Debug(string.Format("PresentityUri not null - email address:{0}",
                                                   presentityNotification.PresentityUri));
                        string note = "";
                        // The out-of-office note wins whenever its message is non-empty; the
                        // personal note is only checked as a fallback.
                        Note lyncNote = presentityNotification.OutOfOfficeNote;
                        if (lyncNote != null && !String.IsNullOrEmpty(lyncNote.Message))
                        {
                            note = lyncNote.Message;

                            logger.Debug(string.Format("Found OutOfOfficeNote:{0}", note));
                        }
                        else
                        {
                            lyncNote = presentityNotification.PersonalNote;
                            if (lyncNote != null && !string.IsNullOrEmpty(lyncNote.Message))
                            {
                                note = lyncNote.Message;
                                logger.Debug(string.Format("Found PersonalNote:{0}", note));
                            }
                        }
                        // Each notification with a URI overwrites the note, so with several the
                        // last one wins. An entry with no text writes "" over a note found
                        // earlier.
                        _currentNote = note;
                    }
                }
            }
        }

        private void EndPresenceQuery(IAsyncResult ar)
        {
            logger.Debug("End of Presence Query");
            try
            {
                // The endpoint comes back from AsyncState; a missing state throws inside the try
                // and is logged.
                var endpoint = ar.AsyncState as UserEndpoint;
                endpoint.PresenceServices.EndPresenceQuery(ar);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            finally
            {
                // Set in finally so the wait in GetNotes ends on success and on failure.
                _presenceReceived.Set();
            }
        }
        /// <summary>
        /// Returns true only when the endpoint is Established after an optional reconnect. If the
        /// endpoint is still null after Init, reading State throws, which is caught and gives
        /// false.
        /// </summary>
        private bool CheckConnection()
        {
            var connectionState = false;
            try
            {
                if (UserEndpoint.State != LocalEndpointState.Established)
                {
                    Init(UserUri, ServerFqdn, UserName, UserPassword, UserDomain);
                }
                connectionState = UserEndpoint.State == LocalEndpointState.Established;
                logger.DebugFormat("Current Connection State: {0}", UserEndpoint.State);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return connectionState;
        }
    }
}
