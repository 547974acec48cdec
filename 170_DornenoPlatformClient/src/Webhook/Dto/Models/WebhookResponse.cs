/*
 * Shape of the JSON returned by subscribe and unsubscribe calls; AuthorizationType is a plain
 * string here, unlike the enum sent in requests.
 */
using System;

namespace Dorneno.Platform.Client.Webhook.Dto.Models
{
    public class WebhookResponse
    {
        public int Id { get; set; }        

        public string TenantId { get; set; }

        public string Url { get; set; }

        public string Event { get; set; }

        public string AuthorizationType { get; set; }

        public DateTime SubscribedOn { get; set; }
    }
}
