/*
 * Subscribes to presence notifications for single users and forwards them through one
 * PresenceInformationChanged event. The connection state is static: the constructor stores
 * credentials in static fields, and the first Subscribe reads the UserEndpoint property, which
 * runs Init. Init starts the collaboration platform and establishes the endpoint synchronously,
 * waiting on two AutoResetEvents that the async callbacks signal. All instances share one
 * endpoint; a new constructor call overwrites the stored credentials, but an endpoint that already
 * exists is kept.
 */
using System;
using System.Net;
using Microsoft.Rtc.Collaboration;
using Microsoft.Rtc.Collaboration.Presence;
using Microsoft.Rtc.Signaling;
using System.Threading;

namespace Dorneno.Kcs.Employees.Lync
{

    public class LyncEventsSubscriber
    {
        /// <summary>
        /// Auto-reset events release one waiter per Set, pairing each Begin call in Init with
        /// exactly one WaitOne.
        /// </summary>
        private static readonly AutoResetEvent PlatformStartupCompleted = new AutoResetEvent(false);
        private static readonly AutoResetEvent EndpointInitCompletedEvent = new AutoResetEvent(false);

        private static string _userUri;
        private static string _serverFqdn;
        private static string _userName;
        private static string _userPassword;
        private static string _userDomain;

        private static CollaborationPlatform _platform;
        private static UserEndpoint _userEndPoint;
        private const string SipPrefix = "sip:";

        public event EventHandler PresenceInformationChanged;

        /// <summary>
        /// This must run before the first Subscribe, because Init reads these static fields when
        /// the endpoint is first built.
        /// </summary>
        public LyncEventsSubscriber(string userUri, string serverFqdn, string username, string userpassword, string userdomain)
        {
            _userUri = userUri;
            _serverFqdn = serverFqdn;
            _userName = username;
            _userPassword = userpassword;
            _userDomain = userdomain;
        }

        /// <summary>
        /// Lazily builds the shared endpoint and returns whatever Init leaves in the field, which
        /// is null when establishing failed.
        /// </summary>
        private static UserEndpoint UserEndpoint
        {
            get
            {
                if (_userEndPoint == null)
                {
                    Init(_userUri, _serverFqdn, _userName,_userPassword,_userDomain);
                }

                return _userEndPoint;
            }
        }
        /// <summary>
        /// Set runs in finally so Init's wait always ends. After an error the endpoint is cleared
        /// so the next access tries again.
        /// </summary>
        private static void EndEndpointEstablish(IAsyncResult ar)
        {
            var localEndpoint = ar.AsyncState as LocalEndpoint;
            try
            {
                if (localEndpoint != null)
                {
                    localEndpoint.EndEstablish(ar);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(@"Exception While Establishing EndPoint is as follows " + ex);
                _userEndPoint = null;
            }
            finally
            {
                EndpointInitCompletedEvent.Set();
            }
        }
        private static void EndPlatformStartup(IAsyncResult ar)
        {
            var platform = ar.AsyncState as CollaborationPlatform;
            try
            {
                // The callback ends the startup on the platform passed as AsyncState; a
                // non-platform state skips EndStartup but still signals.
                if (platform != null) platform.EndStartup(ar);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception:" + ex.Message);
                _platform = null;
            }
            finally
            {
                PlatformStartupCompleted.Set();
            }
        }
        /// <summary>
        /// Blocking call. The platform is created once per process, or again after a failed
        /// startup, but a new endpoint is created on every call.
        /// </summary>
        private static void Init(string userUri, string serverFqdn, string username, string userpassword, string userdomain)
        {

            if (_platform == null)
            {
                _platform = new CollaborationPlatform(new ClientPlatformSettings("Dorneno KCS", SipTransportType.Tls));
                _platform.BeginStartup(EndPlatformStartup, _platform);
                PlatformStartupCompleted.WaitOne();
            }

            var settings = new UserEndpointSettings(userUri, serverFqdn);
            var networkCredential = new NetworkCredential(username, userpassword, userdomain);
            settings.Credential = networkCredential;

            // The endpoint object is assigned before it is established, so other readers can see
            // it while Init is still waiting.
            _userEndPoint = new UserEndpoint(_platform, settings);
            _userEndPoint.BeginEstablish(EndEndpointEstablish, _userEndPoint);
            EndpointInitCompletedEvent.WaitOne();
        }
        public void Subscribe(string user)
        {
            Console.WriteLine("Subscribing event for user:" + user);
            // Each call creates its own view with its own handler, so subscribing the same user
            // twice gives two views, and each notification for that user is raised twice.
            var remotePresenceView = new RemotePresenceView(UserEndpoint);
            remotePresenceView.PresenceNotificationReceived += remotePresenceView_PresenceNotificationReceived;

            // Callers pass the address without a scheme; "sip:" is added here to form the
            // presentity URI.
            var st = new RemotePresentitySubscriptionTarget(SipPrefix + user);
            remotePresenceView.StartSubscribingToPresentities(new[] { st });
        }
        private void remotePresenceView_PresenceNotificationReceived(object sender, RemotePresentitiesNotificationEventArgs e)
        {
            // The null check drops notifications when no handler is attached. The view is passed
            // as sender and the arguments are forwarded unchanged.
            if (PresenceInformationChanged != null)
            {
                PresenceInformationChanged(sender, e);
            }
        }
    }
}
