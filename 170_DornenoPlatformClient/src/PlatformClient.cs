/*
 * Holds the platform URL, authentication service and HTTP client factory and hands them to the
 * webhook API client, which is built on the first access to WebhookApi and reused after that. The
 * constructor does no checks, so a null or empty argument only throws when WebhookApi first builds
 * its client, from BaseApiClient's constructor.
 */
using Dorneno.Platform.Identity;
using System.Net.Http;
using Dorneno.Platform.Client.Webhook.Client;

namespace Dorneno.Platform.Client
{
    public class PlatformClient
    {
        private readonly string platformUrl;
        private readonly IHttpClientFactory httpClientFactory;
        private readonly IPlatformAuthentication platformAuthentication;
        private WebhookApiClient webhookApiClient;

        public PlatformClient(string platformBaseUrl, IPlatformAuthentication platformAuthentication, IHttpClientFactory clientFactory)
        {
            this.platformUrl = platformBaseUrl;
            this.platformAuthentication = platformAuthentication;
            this.httpClientFactory = clientFactory;            
        }

        public WebhookApiClient WebhookApi
        {
            get
            {
                if (this.webhookApiClient == null)
                {
                    this.webhookApiClient = new WebhookApiClient(this.platformUrl, this.platformAuthentication, this.httpClientFactory);
                }

                return this.webhookApiClient;
            }
        }
    }
}
