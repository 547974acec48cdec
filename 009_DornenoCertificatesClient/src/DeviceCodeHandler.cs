/*
 * Message handler that puts a bearer token on each outgoing request before passing the request to
 * the inner handler. The token comes from the device-code flow of the given AuthenticationContext.
 * A code is requested for the configured resource and client id, its instructions are written to
 * the console, and the call then awaits the issued token.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Threading;
using Microsoft.IdentityModel.Clients.ActiveDirectory;

namespace Dorneno.Certificates.Client
{
    public class DeviceCodeHandler : DelegatingHandler
    {
        /// <summary>
        /// Without an inner handler, requests go out through a new HttpClientHandler.
        /// </summary>
        public DeviceCodeHandler(AuthenticationContext context, AzureAdClientSettings aadSettings)
            : this(context, aadSettings, new HttpClientHandler())
        { }

        public DeviceCodeHandler(AuthenticationContext context, AzureAdClientSettings aadSettings, HttpMessageHandler innerHandler)
            : base(innerHandler)
        {
            Context = context;
            AadSettings = aadSettings;
        }

        protected AuthenticationContext Context { get; }

        protected AzureAdClientSettings AadSettings { get; }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            await AddTokenAsync(request, cancellationToken).ConfigureAwait(false);
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }

        protected virtual async Task AddTokenAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var result = await GetTokenAsync(cancellationToken).ConfigureAwait(false);
            request.Headers.Add("Authorization", result.CreateAuthorizationHeader());
        }

        /// <summary>
        /// As written, each request starts a new device-code request and prints a new message to
        /// the console.
        /// </summary>
        protected virtual async Task<AuthenticationResult> GetTokenAsync(CancellationToken cancellationToken)
        {
            var deviceCode = await Context.AcquireDeviceCodeAsync(AadSettings.TargetResource, AadSettings.ClientId).ConfigureAwait(false);
            Console.WriteLine(deviceCode.Message);
            return await Context.AcquireTokenByDeviceCodeAsync(deviceCode).ConfigureAwait(false);
        }
    }
}
