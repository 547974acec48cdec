using System;
using System.ServiceModel;

namespace Dorneno.Kcs.SupportClasses.Edp
{
    /// <summary>
    /// Opens a client of the KCS search service at the given address (basicHttpBinding, https
    /// addresses with transport security).
    /// </summary>
    public class EdpServiceConnection
    {
        private readonly string _url;

        public EdpServiceConnection(string url)
        {
            _url = url;
        }

        public IKcs KcsEdpClient { get; private set; }

        public void InitConnection()
        {
            var binding = new BasicHttpBinding(_url != null && _url.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue
            };
            KcsEdpClient = new KcsClient(binding, new EndpointAddress(_url));
        }
    }
}
