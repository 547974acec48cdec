using System;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.Http.Signatures
{
    /// <summary>
    /// Signs every outgoing request with the client id and its shared secret (HMAC-SHA256 over
    /// the request line, host and date), in a Signature Authorization header.
    /// </summary>
    public class SignatureAuthorizationHandler : DelegatingHandler
    {
        private readonly string clientId;
        private readonly byte[] clientSecret;

        public SignatureAuthorizationHandler(string clientId, byte[] clientSecret)
            : this(clientId, clientSecret, new HttpClientHandler())
        {
        }

        public SignatureAuthorizationHandler(string clientId, byte[] clientSecret, HttpMessageHandler innerHandler)
            : base(innerHandler)
        {
            this.clientId = clientId ?? throw new ArgumentNullException(nameof(clientId));
            this.clientSecret = clientSecret ?? throw new ArgumentNullException(nameof(clientSecret));
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (request.Headers.Date == null)
            {
                request.Headers.Date = DateTimeOffset.UtcNow;
            }

            string signingString = GetSigningString(request);
            string signature;
            using (var hmac = new HMACSHA256(clientSecret))
            {
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(signingString)));
            }

            request.Headers.TryAddWithoutValidation("Authorization",
                $"Signature keyId=\"{clientId}\",algorithm=\"hmac-sha256\",headers=\"(request-target) host date\",signature=\"{signature}\"");
            return base.SendAsync(request, cancellationToken);
        }

        public static string GetSigningString(HttpRequestMessage request)
        {
            return string.Join("\n",
                $"(request-target): {request.Method.Method.ToLowerInvariant()} {request.RequestUri.PathAndQuery}",
                $"host: {request.RequestUri.Authority}",
                $"date: {request.Headers.Date.Value.ToString("r")}");
        }
    }
}
