/*
 * Builds CertificateClient instances, each with a new HttpClient wrapped around one authentication
 * handler. The handler is either a signature handler built from a client id and secret, or a
 * device-code handler that needs the Azure AD settings supplied when the factory is constructed.
 */
using System;
using System.Net.Http;
using Dorneno.Http.Signatures;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Clients.ActiveDirectory;

namespace Dorneno.Certificates.Client
{
    public class CertificateClientFactory
    {
        private readonly AzureAdClientSettings _aadOptions;

        /// <summary>
        /// Leaves the Azure AD settings null, so only the ForApplication methods work on an
        /// instance built this way.
        /// </summary>
        public CertificateClientFactory()
        {

        }

        public CertificateClientFactory(IOptions<AzureAdClientSettings> aadOptions)
        {
            // The options value is read once here, so later changes to the options are not seen by
            // this instance.
            _aadOptions = aadOptions.Value;
        }

        public CertificateClient ForApplication(Uri baseAddress, string clientId, byte[] clientSecret)
        {
            var httpClient = new HttpClient(new SignatureAuthorizationHandler(clientId, clientSecret));
            return new CertificateClient(baseAddress, httpClient);
        }

        /// <summary>
        /// new Uri(string) accepts only an absolute address and throws UriFormatException
        /// otherwise.
        /// </summary>
        public CertificateClient ForApplication(string baseAddress, string clientId, byte[] clientSecret)
        {
            return ForApplication(new Uri(baseAddress), clientId, clientSecret);
        }

        public CertificateClient ForConsole(Uri baseAddress, AuthenticationContext context)
        {
            if (_aadOptions == null)
            {
                throw new InvalidOperationException("The ForConsole methods cannot be used in this instance. Create a new instance of the CertificateClientFactory class with correct overload.");
            }

            var httpClient = new HttpClient(new DeviceCodeHandler(context, _aadOptions));
            return new CertificateClient(baseAddress, httpClient);
        }

        public CertificateClient ForConsole(string baseAddress, AuthenticationContext context)
        {
            return ForConsole(new Uri(baseAddress), context);
        }
    }
}
