using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using Dorneno.Integrations.DSO.Configurations;

namespace Dorneno.Integrations.DSO.RequestPuller.Services
{
    /// <summary>
    /// One client for the portal; ClientSecret names the DSO client certificate (a .pfx/.p12 file)
    /// that is presented on https.
    /// </summary>
    public class HttpService : IHttpService
    {
        private static HttpClient _client;
        private static readonly object _lock = new object();
        private readonly IDSOConfigurationSettings _configurationSettings;

        public HttpService(IDSOConfigurationSettings configurationSettings)
        {
            _configurationSettings = configurationSettings;
        }

        public HttpClient GetClient()
        {
            lock (_lock)
            {
                if (_client == null)
                {
                    var handler = new HttpClientHandler();
                    var certificatePath = _configurationSettings.ClientSecret;
                    if (!string.IsNullOrEmpty(certificatePath) && System.IO.File.Exists(certificatePath))
                    {
                        handler.ClientCertificateOptions = ClientCertificateOption.Manual;
                        handler.ClientCertificates.Add(new X509Certificate2(certificatePath));
                    }
                    _client = new HttpClient(handler);
                }
                return _client;
            }
        }
    }
}
