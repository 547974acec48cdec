namespace Dorneno.Kcs.SupportClasses.Eduarte
{
    using System.ServiceModel;

    /// <summary>
    /// A connection to one of Eduarte's web services under the configured API address
    /// (<c>&lt;url&gt;/&lt;service&gt;</c>, SOAP 1.1 over HTTP). InitConnection opens the client.
    /// </summary>
    public abstract class EduarteConnection<TClient> where TClient : class
    {
        private readonly string _url;
        private readonly string _service;

        protected EduarteConnection(string url, string logOnName, string service)
        {
            _url = url;
            _service = service;
            LogOnName = logOnName;
        }

        /// <summary>The user on whose behalf the connector calls.</summary>
        public string LogOnName { get; }

        public TClient ConnectClient { get; private set; }

        public void InitConnection()
        {
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            if (_url.StartsWith("https", System.StringComparison.OrdinalIgnoreCase))
            {
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
            }
            ConnectClient = Create(binding, new EndpointAddress(_url.TrimEnd('/') + "/" + _service));
        }

        /// <summary>Closes the client, or aborts it when it is faulted.</summary>
        public void CloseConnection()
        {
            if (ConnectClient is ICommunicationObject client)
            {
                if (client.State == CommunicationState.Faulted) client.Abort(); else client.Close();
            }
            ConnectClient = null;
        }

        protected abstract TClient Create(BasicHttpBinding binding, EndpointAddress address);
    }

    public class VerbintenisConnection : EduarteConnection<Verbintenissen.VerbintenissenClient>
    {
        public VerbintenisConnection(string url, string logOnName) : base(url, logOnName, "verbintenissen") { }

        protected override Verbintenissen.VerbintenissenClient Create(BasicHttpBinding binding, EndpointAddress address) => new Verbintenissen.VerbintenissenClient(binding, address);
    }

    public class DeelnemerConnection : EduarteConnection<Deelnemers.DeelnemersClient>
    {
        public DeelnemerConnection(string url, string logOnName) : base(url, logOnName, "deelnemers") { }

        protected override Deelnemers.DeelnemersClient Create(BasicHttpBinding binding, EndpointAddress address) => new Deelnemers.DeelnemersClient(binding, address);
    }

    public class PresentieConnection : EduarteConnection<Presentie.PresentieClient>
    {
        public PresentieConnection(string url, string logOnName) : base(url, logOnName, "presentie") { }

        protected override Presentie.PresentieClient Create(BasicHttpBinding binding, EndpointAddress address) => new Presentie.PresentieClient(binding, address);
    }

    public class SetPresentieConnection : EduarteConnection<SetPresentie.SetPresentieClient>
    {
        public SetPresentieConnection(string url, string logOnName) : base(url, logOnName, "setpresentie") { }

        protected override SetPresentie.SetPresentieClient Create(BasicHttpBinding binding, EndpointAddress address) => new SetPresentie.SetPresentieClient(binding, address);
    }
}
