/*
 * Calls the webhook endpoints under the API root "external/webhook/api/v1". Subscribing POSTs a
 * WebhookSubscribeRequest to "webhooks" with enums written as names, and unsubscribing DELETEs
 * "webhooks/{id}". In both cases the returned JSON is parsed into a WebhookResponse, and a failed
 * request, which the base class reports as null, yields null.
 */
using System.Threading.Tasks;
using Dorneno.Platform.Client.Webhook.Dto.Models;
using Dorneno.Platform.Identity;
using Newtonsoft.Json;
using System.Net.Http;

namespace Dorneno.Platform.Client.Webhook.Client
{
    public class WebhookApiClient : BaseApiClient
    {
        #region Private        
       
        private readonly string apiBasePath = "external/webhook/api/v1";                        
        
        private readonly string endpointPath = "webhooks";

        protected override string ApiBasePath => apiBasePath;
        #endregion                        

        public WebhookApiClient(string platformBaseUrl, IPlatformAuthentication platformAuthentication, IHttpClientFactory clientFactory) : base(
            platformBaseUrl, platformAuthentication, clientFactory)
        {
        }

        public async Task<WebhookResponse> SubscribeToWebhookAsync(WebhookSubscribeRequest webhookSubscribeRequest)
        {            
            var data = await PostAsync(endpointPath, webhookSubscribeRequest, true);
            WebhookResponse webhookItem = data != null ? JsonConvert.DeserializeObject<WebhookResponse>(data) : null;
            return webhookItem;
        }

        public async Task<WebhookResponse> UnSubscribeWebhookAsync(int subscriptionId)
        {
            // For example, id 42 gives the path "webhooks/42", so the full URL is PlatformBaseUrl
            // followed by "/external/webhook/api/v1/webhooks/42".
            var data = await DeleteAsync(endpointPath + "/" + subscriptionId);
            WebhookResponse webhookItem = data != null ? JsonConvert.DeserializeObject<WebhookResponse>(data) : null;
            return webhookItem;
        }                       
    }
}
