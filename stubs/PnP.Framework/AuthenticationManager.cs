// Stand-in for PnP.Framework, which is not served here: its AuthenticationManager signs an app in with a certificate at the
// Azure AD sign-in service, which is not rebuilt. Here it opens the certificate (a wrong path or password fails as it would)
// and issues an unsigned bearer token naming the app, the tenant and the site, good only for servers on this machine.
using System;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace PnP.Framework
{
    public class AuthenticationManager : IDisposable
    {
        readonly string _clientId;
        readonly string _tenantId;
        readonly string _thumbprint;

        public AuthenticationManager(string clientId, string certificatePath, string certificatePassword, string azureADDomain)
        {
            if (string.IsNullOrEmpty(clientId)) throw new ArgumentNullException(nameof(clientId));
            using (var certificate = new X509Certificate2(certificatePath, certificatePassword))
                _thumbprint = certificate.Thumbprint;
            _clientId = clientId;
            _tenantId = azureADDomain;
        }

        public string GetAccessToken(string siteUrl)
        {
            var audience = new Uri(new Uri(siteUrl.Replace("{0}", "")).GetLeftPart(UriPartial.Authority)).ToString().TrimEnd('/');
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var header = Encode("{\"alg\":\"none\",\"typ\":\"JWT\",\"x5t\":\"" + _thumbprint + "\"}");
            var payload = Encode("{\"aud\":\"" + audience + "\",\"appid\":\"" + _clientId + "\",\"tid\":\"" + _tenantId +
                "\",\"iat\":" + now + ",\"exp\":" + (now + 3600) + "}");
            return header + "." + payload + ".";
        }

        public void Dispose()
        {
            // The stand-in holds nothing open: the certificate is closed in the constructor.
        }

        static string Encode(string json)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(json)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
