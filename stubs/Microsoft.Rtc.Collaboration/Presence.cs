// Stand-in for the Lync Unified Communications Managed API (Microsoft.Rtc.Collaboration), which is not served here: its presence
// types. A query answers from the presence store; a view notifies the presence of each subscribed presentity, and each change.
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
            var uris = targets.ToList();
            return AsyncOperation.Begin(() =>
            {
                if (_endpoint.State != LocalEndpointState.Established)
                    throw new InvalidOperationException("The endpoint is not established.");
                var store = PresenceStore.ReadAll();
                var found = uris.Where(store.ContainsKey).Select(u => PresenceStore.Notification(u, store[u], categories)).ToList();
                queryResultsHandler?.Invoke(this, new RemotePresentitiesNotificationEventArgs(found));
            }, userCallback, state);
        }

        public void EndPresenceQuery(IAsyncResult result)
        {
            AsyncOperation.End(result);
        }
    }

    public class RemotePresenceView
    {
        readonly LocalEndpoint _endpoint;
        // The subscribed presentities, each with the presence last notified (null before the first).
        readonly Dictionary<string, string> _subscribed = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly System.Threading.Timer _poll;

        public RemotePresenceView(LocalEndpoint endpoint)
        {
            _endpoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
            _poll = new System.Threading.Timer(_ => Notify(), null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
        }

        void Notify()
        {
            var store = PresenceStore.ReadAll();
            var changed = new List<RemotePresentityNotification>();
            lock (_subscribed)
            {
                foreach (var uri in _subscribed.Keys.ToList())
                {
                    if (!store.TryGetValue(uri, out var presence)) continue;
                    var text = Newtonsoft.Json.JsonConvert.SerializeObject(presence);
                    if (text == _subscribed[uri]) continue;
                    _subscribed[uri] = text;
                    changed.Add(PresenceStore.Notification(uri, presence, null));
                }
            }
            if (changed.Any())
                PresenceNotificationReceived?.Invoke(this, new RemotePresentitiesNotificationEventArgs(changed));
        }

        public event EventHandler<RemotePresentitiesNotificationEventArgs> PresenceNotificationReceived;

        public void StartSubscribingToPresentities(IEnumerable<RemotePresentitySubscriptionTarget> subscriptionTargets)
        {
            if (_endpoint.State != LocalEndpointState.Established)
                throw new InvalidOperationException("The endpoint is not established.");
            lock (_subscribed)
            {
                foreach (var target in subscriptionTargets)
                    if (!_subscribed.ContainsKey(target.PresentityUri)) _subscribed[target.PresentityUri] = null;
            }
            _poll.Change(0, 500);
        }

        public void StartUnsubscribingToPresentities(IEnumerable<string> presentityUris)
        {
            lock (_subscribed)
            {
                foreach (var uri in presentityUris)
                    _subscribed.Remove(uri);
            }
        }
    }
}
