/*
 * Subscribes to Lync presence for users and re-raises each presence notification through the
 * PresenceInformationChanged event. Connection state lives in static fields shared by every
 * instance. The constructor stores credentials and drops any existing platform and endpoint. The
 * first Subscribe call then reaches UserEndpoint, whose Init starts a CollaborationPlatform and
 * establishes a UserEndpoint, blocking on an AutoResetEvent after each asynchronous step until its
 * End callback signals it. The callbacks clear a failed platform or endpoint so the next access
 * tries again.
 */
using Microsoft.Rtc.Collaboration;
using Microsoft.Rtc.Collaboration.Presence;
using System;
using Microsoft.Rtc.Signaling;
using log4net;
using System.Net;
using System.Threading;

namespace Dorneno.Kcs.Availability.Lync
{
    public class LyncEventsSubscriber
    {
        #region Data

        private static ILog _logger;
        /// <summary>
        /// These values are static, so constructing another instance overwrites the credentials
        /// that every instance uses on its next connect.
        /// </summary>
        private static string _userUri;
        private static string _serverFqdn;
        private static string _userName;
        private static string _userPassword;
        private static string _userDomain;
        static CollaborationPlatform _platform;
        static UserEndpoint _userEndPoint;
        /// <summary>
        /// Each event is set once by its End callback and consumed by the single WaitOne in Init;
        /// an AutoResetEvent stays signaled if Set runs first, so a callback that finishes before
        /// the wait is not lost.
        /// </summary>
        static readonly AutoResetEvent PlatformStartupCompleted = new AutoResetEvent(false);
        static readonly AutoResetEvent EndpointInitCompletedEvent = new AutoResetEvent(false);
        const string SipPrefix = "sip:";
        #endregion
        #region Events
        public event EventHandler PresenceInformationChanged;
        #endregion
        #region Constructor
        public LyncEventsSubscriber(string userUri, string serverFqdn,string username,string userpassword,string userdomain)
        {            
            _logger = LogManager.GetLogger(typeof(LyncEventsSubscriber));
            _userUri = userUri;
            _serverFqdn = serverFqdn;
            _userName = username;
            _userPassword = userpassword;
            _userDomain = userdomain;
            // Shutdown runs asynchronously; nulling the fields right away means the next
            // UserEndpoint access builds a new platform and endpoint with the credentials just
            // stored.
            if (_platform != null) _platform.BeginShutdown(EndPlatformShutdown, _platform);
            _platform = null;
            _userEndPoint = null;      
        }
        #endregion
        #region Private Methods
        static UserEndpoint UserEndpoint
        {
            get
            {
                // Init blocks until establishing ends and can leave the field null after a failed
                // platform startup or establish, so callers can get null here.
                if (_userEndPoint == null)
                    Init(_userUri, _serverFqdn, _userName, _userPassword, _userDomain);

                return _userEndPoint;
            }
        }

        /// <summary>
        /// The event is set in finally so the WaitOne in Init always returns, even when
        /// establishing fails. A failure is logged and the endpoint cleared so it is established again on next use.
        /// </summary>
        static void EndEndpointEstablish(IAsyncResult ar)
        {
            var endpoint = ar.AsyncState as LocalEndpoint;
            try
            {
                if (endpoint != null) endpoint.EndEstablish(ar);

            }
            catch (Exception e)
            {
                _logger.Error("Exception While Establishing EndPoint is as follows ");
                _logger.Error(e);
                if (_userEndPoint == endpoint) _userEndPoint = null;
            }
            finally
            {
                EndpointInitCompletedEvent.Set();
            }
        }

        /// <summary>
        /// The event is set in finally so Init never waits forever on a failed startup. The failure
        /// is logged and the platform cleared so startup is retried.
        /// </summary>
        static void EndPlatformStartup(IAsyncResult ar)
        {
            var collabPlatform = ar.AsyncState as CollaborationPlatform;
            try
            {
                if (collabPlatform != null)
                {
                    collabPlatform.EndStartup(ar);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                if (_platform == collabPlatform) _platform = null;
            }
            finally
            {
                PlatformStartupCompleted.Set();
            }
        }

        static void EndPlatformShutdown(IAsyncResult ar)
        {
            var collabPlatform = ar.AsyncState as CollaborationPlatform;
            try
            {
                // Errors from shutdown are only logged; no event is waited on, so nothing blocks
                // on this callback.
                if (collabPlatform != null) collabPlatform.EndShutdown(ar);
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }
        #endregion
        #region Initialization

        static void Init(string userUri, string serverFqdn, string username, string userpassword, string userdomain)
        {
            try
            {
                if (_platform == null)
                {
                    _platform = new CollaborationPlatform(new ClientPlatformSettings("Dorneno KCS", SipTransportType.Tls));
                    _platform.BeginStartup(EndPlatformStartup, _platform);
                    PlatformStartupCompleted.WaitOne();
                    // EndPlatformStartup nulls _platform when startup fails, so this stops before
                    // creating an endpoint and UserEndpoint returns null.
                    if (_platform == null) return;
                }

                var userEndpointSettings = new UserEndpointSettings(userUri, serverFqdn);
                var networkCredential = new NetworkCredential(username, userpassword, userdomain);
                userEndpointSettings.Credential = networkCredential;
                var endpoint = new UserEndpoint(_platform, userEndpointSettings);
                // Stored before BeginEstablish so EndEndpointEstablish can compare it with the
                // callback's endpoint and clear the field only while it is still this one.
                _userEndPoint = endpoint;
                endpoint.BeginEstablish(EndEndpointEstablish, endpoint);
                endpoint.StateChanged += _userEndPoint_StateChanged;
                EndpointInitCompletedEvent.WaitOne();


            }
            catch (RealTimeException Re)
            {
                _logger.Error("Init RealTimeException Exception While Connecting is as follows ");
                _logger.Error(Re);
            }
            
        }
        #endregion
        #region Private Methods -- LYNC event handling
        private static void _userEndPoint_StateChanged(object sender, LocalEndpointStateChangedEventArgs e)
        {
            // None is logged as an error along with the two failure reasons, and every other
            // reason goes to debug.
            switch (e.Reason)
            {
                case LocalEndpointStateTransitionReason.OwnerDisabledOrRemoved:
                    _logger.Error("LocalEndpointState OwnerDisabledOrRemoved : The user or application endpoint owner has been disabled or removed -" + e.Reason.ToString());
                    break;
                case LocalEndpointStateTransitionReason.ServerDiscoveryFailed:
                    _logger.Error("LocalEndpointState ServerDiscoveryFailed : Automatic discovery of Microsoft Lync Server failed -" + e.Reason.ToString());
                    break;
                case LocalEndpointStateTransitionReason.None:
                    _logger.Error("LocalEndpointState None : Unknown reason or success of user initiated action -" + e.Reason.ToString());
                    break;
                default:
                    _logger.Debug("LocalEndpointState current state - " + e.Reason.ToString());
                    break;

            }

        }
        ///<summary>
        /// Subscribes Lync events.
        ///</summary>
        ///<param name="user">employee sip address</param>
        public void Subscribe(string user)
        {
            try
            {
                _logger.Debug("Subscribing event for user:" + user);
                // A new RemotePresenceView is created on each call and each one adds its own
                // handler, so notifications for every subscribed user reach
                // PresenceInformationChanged.
                var remotePresenceView = new RemotePresenceView(UserEndpoint);
                remotePresenceView.PresenceNotificationReceived += remotePresenceView_PresenceNotificationReceived;
                // The caller passes the address without the scheme; for user "u" the target
                // becomes "sip:u".
                string userSipUri = SipPrefix + user;
                var subscriptionTarget = new RemotePresentitySubscriptionTarget(userSipUri);
                remotePresenceView.StartUnsubscribingToPresentities(new string[] { userSipUri });
                remotePresenceView.StartSubscribingToPresentities(new[] { subscriptionTarget });
            }
            catch (Exception e)
            {
                _logger.Error("Subscribe Exception While Connecting is as follows ");
                _logger.Error(e);
            }
        }

        private void remotePresenceView_PresenceNotificationReceived(object sender, RemotePresentitiesNotificationEventArgs e)
        {
            // The RemotePresentitiesNotificationEventArgs is passed on typed as plain EventArgs,
            // so handlers must cast it to read the presence data.
            if (PresenceInformationChanged != null)
                PresenceInformationChanged(sender, e);
        }

        #endregion
    }
    
}
