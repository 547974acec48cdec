/*
 * Body of a subscribe POST; WebhookApiClient writes Event and AuthorizationType as enum names, not
 * numbers.
 */
namespace Dorneno.Platform.Client.Webhook.Dto.Models
{
    public class WebhookSubscribeRequest
    {
        public string Url { get; set; }

        public string Token { get; set; }

        public WebhookType Event { get; set; }

        public AuthorizationType AuthorizationType { get; set; }
    }
}
