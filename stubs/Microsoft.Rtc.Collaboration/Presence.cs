// Stand-in for the Lync Unified Communications Managed API (Microsoft.Rtc.Collaboration), which is not served here: its presence
// types. No Lync server publishes presence on this machine, so a query ends without results and a view receives no notification.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Rtc.Collaboration;

namespace Microsoft.Rtc.Collaboration.Presence
{
    public enum PresenceAvailability
    {
        None,
        Online,
        IdleOnline,
        Busy,
        IdleBusy,
        DoNotDisturb,
        BeRightBack,
        Away,
        Offline,
    }

    public class PresenceState
    {
        public PresenceAvailability Availability { get; set; }
    }

    public class Note
    {
        public string Message { get; set; }
    }

    public class ContactCard
    {
        public string EmailAddress { get; set; }

        public string PhotoUri { get; set; }
    }

    public class RemotePresentityNotification
    {
        public string PresentityUri { get; set; }

        public PresenceState AggregatedPresenceState { get; set; }

        public Note OutOfOfficeNote { get; set; }

        public Note PersonalNote { get; set; }

        public ContactCard ContactCard { get; set; }
    }

    public class RemotePresentitiesNotificationEventArgs : EventArgs
    {
        public RemotePresentitiesNotificationEventArgs(IEnumerable<RemotePresentityNotification> notifications)
        {
            Notifications = notifications.ToList().AsReadOnly();
        }

        public ICollection<RemotePresentityNotification> Notifications { get; }
    }

    public class RemotePresentitySubscriptionTarget
    {
        public RemotePresentitySubscriptionTarget(string presentityUri)
        {
            PresentityUri = presentityUri;
        }

        public string PresentityUri { get; }
    }

    public class PresenceServices
    {
        readonly LocalEndpoint _endpoint;

        internal PresenceServices(LocalEndpoint endpoint)
        {
            _endpoint = endpoint;
        }

        public IAsyncResult BeginPresenceQuery(IEnumerable<string> targets, string[] categories,
            EventHandler<RemotePresentitiesNotificationEventArgs> queryResultsHandler, AsyncCallback userCallback, object state)
        {
            return AsyncOperation.Begin(() =>
            {
                if (_endpoint.State != LocalEndpointState.Established)
                    throw new InvalidOperationException("The endpoint is not established.");
            }, userCallback, state);
        }

        public IList<RemotePresentityNotification> EndPresenceQuery(IAsyncResult result)
        {
            AsyncOperation.End(result);
            return new List<RemotePresentityNotification>();
        }
    }

    public class RemotePresenceView
    {
        readonly LocalEndpoint _endpoint;
        readonly HashSet<string> _subscribed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public RemotePresenceView(LocalEndpoint endpoint)
        {
            _endpoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
        }

        public event EventHandler<RemotePresentitiesNotificationEventArgs> PresenceNotificationReceived;

        public void StartSubscribingToPresentities(IEnumerable<RemotePresentitySubscriptionTarget> subscriptionTargets)
        {
            if (_endpoint.State != LocalEndpointState.Established)
                throw new InvalidOperationException("The endpoint is not established.");
            foreach (var target in subscriptionTargets)
                _subscribed.Add(target.PresentityUri);
        }

        public void StartUnsubscribingToPresentities(IEnumerable<string> presentityUris)
        {
            foreach (var uri in presentityUris)
                _subscribed.Remove(uri);
        }
    }
}
