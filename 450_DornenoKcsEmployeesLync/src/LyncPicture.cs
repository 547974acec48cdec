/*
 * Looks up the photo URI on a user's contact card. It uses the same static pattern as LyncNote:
 * the constructor stores credentials and a logger in static fields, and the UserEndpoint property
 * lazily runs Init, which blocks on two AutoResetEvents until the platform and endpoint are ready.
 * GetPicture sends a "contactCard" presence query and waits for EndPresenceQuery. It then reads
 * _pictures, which ReceiveNotificationEvent fills with keys made of "SIP:" and the upper-cased
 * email.
 */
using System;
using System.Net;
using System.Threading;
using Microsoft.Rtc.Collaboration;
using Microsoft.Rtc.Collaboration.Presence;
using Microsoft.Rtc.Signaling;
using System.Collections.Generic;
using log4net;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Employees.Lync
{
    public class LyncPicture : ILyncPicture
    {
        /// <summary>
        /// Only the constructors assign this logger, yet Init and the static callbacks log through
        /// it. An instance must therefore be constructed before any of them run.
        /// </summary>
        private static ILog _logger = null;
        private static readonly AutoResetEvent PlatformStartupCompleted = new AutoResetEvent(false);
        private static readonly AutoResetEvent EndpointInitCompletedEvent = new AutoResetEvent(false);

        private static string _userUri;
        private static string _serverFqdn;
        private static string _userName;
        private static string _userPassword;
        private static string _userDomain;

        private static UserEndpoint _userEndPoint;
        private static CollaborationPlatform _platform;

        private const string SipPrefix = "sip:";
        private readonly AutoResetEvent _presenceReceived = new AutoResetEvent(false);
        /// <summary>
        /// This per-instance cache is never cleared. Once a URI is found for a user, later calls on
        /// the same instance still return it, even when a newer query brings no card.
        /// </summary>
        private readonly Dictionary<string, string> _pictures = new Dictionary<string, string>();

        /// <summary>
        /// Leaves the static credentials as the other constructor last set them.
        /// </summary>
        public LyncPicture() {
            _logger = LogManager.GetLogger(typeof(LyncPicture));
        }

        public LyncPicture(string userUri, string serverFqdn, string username, string userpassword, string userdomain)
        {
            _logger = LogManager.GetLogger(typeof(LyncPicture));
            _userUri = userUri;
            _serverFqdn = serverFqdn;
            _userName = username;
            _userPassword = userpassword;
            _userDomain = userdomain;
        }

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
        /// Unlike LyncNote.Init, this has no try block, so exceptions from creating the platform or
        /// endpoint reach the caller of GetPicture.
        /// </summary>
        public static void Init(string userUri, string serverFqdn, string username, string userpassword, string userdomain)
        {
            _logger.Debug("Getting UserEndPoint Address");
            if (_platform == null)
            {
                _platform = new CollaborationPlatform(new ClientPlatformSettings("Dorneno KCS", SipTransportType.Tls));
                _platform.BeginStartup(EndPlatformStartup, _platform);
                PlatformStartupCompleted.WaitOne();
            }

            var settings = new UserEndpointSettings(userUri, serverFqdn);
            var networkCredential = new NetworkCredential(username, userpassword, userdomain);
            settings.Credential = networkCredential;

            _userEndPoint = new UserEndpoint(_platform, settings);
            _userEndPoint.BeginEstablish(EndEndpointEstablish, _userEndPoint);
            EndpointInitCompletedEvent.WaitOne();
            _logger.Debug("Returing EndPoint Address");
        }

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
                _logger.Error("Exception While Establishing EndPoint is as follows " + ex);
                // Clearing the endpoint makes the next UserEndpoint access run Init again.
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
                if (platform != null) platform.EndStartup(ar);
            }
            catch (Exception ex)
            {
                _logger.Error("Exception " + ex);
                // Clearing the platform makes the next Init create and start a new one.
                _platform = null;
            }
            finally
            {
                PlatformStartupCompleted.Set();
            }
        }

        public string GetPicture(string user)
        {
            // Stays empty for a null or empty user and when no matching card was cached.
            var thumbnailPhoto = string.Empty;
            if (!string.IsNullOrEmpty(user))
            {
                user = SipPrefix + user;
                _logger.Debug(("User Email Address after adding sipPrefix " + user));
                _logger.Debug("Started fetching contact card for photo...");

                // AsyncState is null here, so EndPresenceQuery ends the query through the static
                // _userEndPoint instead.
                UserEndpoint.PresenceServices.BeginPresenceQuery(new[] { user }, new[] { "contactCard" }, ReceiveNotificationEvent, EndPresenceQuery, null);
                // There is no timeout; the finally block in EndPresenceQuery always releases this
                // wait.
                _presenceReceived.WaitOne();
                _logger.Debug("Done with fetching contact card for photo...");
                // An input "x" becomes "sip:x" and is looked up as "SIP:X". A match needs the
                // card's email to equal the address passed in, ignoring case.
                if (_pictures.ContainsKey(user.ToUpper()))
                {
                    thumbnailPhoto = _pictures[user.ToUpper()]; 
                    _logger.Debug("Picture is present = " + thumbnailPhoto);
                }
                else {
                    _logger.Debug("Picture is not present");
                }
            }
            return thumbnailPhoto;
        }
        private void ReceiveNotificationEvent(object sender, RemotePresentitiesNotificationEventArgs evt)
        {
            _logger.Debug("Received Notification");
            if (evt != null && evt.Notifications != null)
            {
                _logger.Debug("Count for Notifications are as follows :" + evt.Notifications.Count);
                foreach (RemotePresentityNotification presentityNotification in evt.Notifications)
                {
                    if (presentityNotification.ContactCard != null)
                    {
                        _logger.Debug("contact card is not null.");
                        // Both the email and the photo URI must be non-empty; a card missing
                        // either adds nothing.
                        if (!string.IsNullOrEmpty(presentityNotification.ContactCard.EmailAddress) && !string.IsNullOrEmpty(presentityNotification.ContactCard.PhotoUri))
                        {
                            _logger.Debug("Email address : " + presentityNotification.ContactCard.EmailAddress);
                            _logger.Debug("PhotoUri : " + presentityNotification.ContactCard.PhotoUri);
                            // The key is "SIP:" plus the upper-cased email, which equals
                            // user.ToUpper() in GetPicture. A later card with the same email
                            // overwrites the earlier entry.
                            _pictures[SipPrefix.ToUpper() + presentityNotification.ContactCard.EmailAddress.ToUpper()] = presentityNotification.ContactCard.PhotoUri;
                        }
                    }
                }
            }
        }

        private void EndPresenceQuery(IAsyncResult ar)
        {
            _logger.Debug("End of Presence Query");
            try
            {
                // The static field is used because the query was started without an AsyncState.
                _userEndPoint.PresenceServices.EndPresenceQuery(ar);
            }
            catch (Exception ex)
            {
                _logger.Error("Exception While Querying Presence is as follows " + ex);
            }
            finally
            {
                // Set in finally so the wait in GetPicture ends even when EndPresenceQuery throws.
                _presenceReceived.Set();
            }
        }
    }
}
