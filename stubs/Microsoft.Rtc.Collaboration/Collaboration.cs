// Stand-in for the Lync Unified Communications Managed API (Microsoft.Rtc.Collaboration), which is not served here: the Lync
// server's client platform. The platform starts and a user endpoint is established at once, without a server; presence is read
// from the presence store on this machine (PresenceStore), which is empty unless LYNC_STANDIN_ROOT names its folder.
using System;
using System.Net;
using System.Threading.Tasks;
using Microsoft.Rtc.Collaboration.Presence;
using Microsoft.Rtc.Signaling;

namespace Microsoft.Rtc.Signaling
{
    public enum SipTransportType
    {
        Tls,
    }

    public class RealTimeException : Exception
    {
        public RealTimeException(string message) : base(message) { }
    }
}

namespace Microsoft.Rtc.Collaboration
{
    internal static class AsyncOperation
    {
        // Runs the work on the thread pool; the result's AsyncState is the caller's state, and the callback follows the work.
        internal static IAsyncResult Begin(Action work, AsyncCallback callback, object state)
        {
            var task = Task.Factory.StartNew(s => work(), state);
            if (callback != null)
                task.ContinueWith(t => callback(t));
            return task;
        }

        internal static void End(IAsyncResult result)
        {
            var task = result as Task;
            if (task == null)
                throw new ArgumentException("The result was not returned by a Begin call of this platform.", nameof(result));
            task.GetAwaiter().GetResult();
        }
    }

    public class ClientPlatformSettings
    {
        public ClientPlatformSettings(string userAgent, SipTransportType transport)
        {
            UserAgent = userAgent;
            Transport = transport;
        }

        public string UserAgent { get; }

        public SipTransportType Transport { get; }
    }

    public class CollaborationPlatform
    {
        public CollaborationPlatform(ClientPlatformSettings settings)
        {
            Settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        public ClientPlatformSettings Settings { get; }

        internal bool Started { get; private set; }

        public IAsyncResult BeginStartup(AsyncCallback userCallback, object state)
        {
            return AsyncOperation.Begin(() => Started = true, userCallback, state);
        }

        public void EndStartup(IAsyncResult result)
        {
            AsyncOperation.End(result);
        }

        public IAsyncResult BeginShutdown(AsyncCallback userCallback, object state)
        {
            return AsyncOperation.Begin(() => Started = false, userCallback, state);
        }

        public void EndShutdown(IAsyncResult result)
        {
            AsyncOperation.End(result);
        }
    }

    public class UserEndpointSettings
    {
        public UserEndpointSettings(string ownerUri, string serverFqdn)
        {
            OwnerUri = ownerUri;
            ServerFqdn = serverFqdn;
        }

        public string OwnerUri { get; }

        public string ServerFqdn { get; }

        public NetworkCredential Credential { get; set; }
    }

    public enum LocalEndpointState
    {
        Idle,
        Established,
    }

    public enum LocalEndpointStateTransitionReason
    {
        None,
        OwnerDisabledOrRemoved,
        ServerDiscoveryFailed,
    }

    public class LocalEndpointStateChangedEventArgs : EventArgs
    {
        public LocalEndpointStateChangedEventArgs(LocalEndpointState previousState, LocalEndpointState state, LocalEndpointStateTransitionReason reason)
        {
            PreviousState = previousState;
            State = state;
            Reason = reason;
        }

        public LocalEndpointState PreviousState { get; }

        public LocalEndpointState State { get; }

        public LocalEndpointStateTransitionReason Reason { get; }
    }

    public abstract class LocalEndpoint
    {
        protected LocalEndpoint(CollaborationPlatform platform)
        {
            Platform = platform ?? throw new ArgumentNullException(nameof(platform));
        }

        public CollaborationPlatform Platform { get; }

        public LocalEndpointState State { get; private set; }

        public event EventHandler<LocalEndpointStateChangedEventArgs> StateChanged;

        public IAsyncResult BeginEstablish(AsyncCallback userCallback, object state)
        {
            return AsyncOperation.Begin(() =>
            {
                if (!Platform.Started)
                    throw new InvalidOperationException("The platform has not been started.");
                var previous = State;
                State = LocalEndpointState.Established;
                StateChanged?.Invoke(this, new LocalEndpointStateChangedEventArgs(previous, State, LocalEndpointStateTransitionReason.None));
            }, userCallback, state);
        }

        public void EndEstablish(IAsyncResult result)
        {
            AsyncOperation.End(result);
        }

        public IAsyncResult BeginTerminate(AsyncCallback userCallback, object state)
        {
            return AsyncOperation.Begin(() => State = LocalEndpointState.Idle, userCallback, state);
        }

        public void EndTerminate(IAsyncResult result)
        {
            AsyncOperation.End(result);
        }
    }

    public class UserEndpoint : LocalEndpoint
    {
        public UserEndpoint(CollaborationPlatform platform, UserEndpointSettings settings) : base(platform)
        {
            Settings = settings ?? throw new ArgumentNullException(nameof(settings));
            PresenceServices = new PresenceServices(this);
        }

        public UserEndpointSettings Settings { get; }

        public PresenceServices PresenceServices { get; }
    }
}
