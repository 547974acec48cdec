/*
 * Caller input for subscribing to ended-session events; Event is get-only and always
 * CollaborationSessionEnded, leaving Url, Token and AuthorizationType to set.
 */
using Dorneno.Platform.Client.Webhook.Dto.Models;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.Session.Dto.Event
{
    [ExcludeFromCodeCoverage]
    public class SessionEndedEventSubscribeRequest
    {
        public string Url { get; set; }
        public string Token { get; set; }
        public WebhookType Event { get { return WebhookType.CollaborationSessionEnded; } }
        public AuthorizationType AuthorizationType { get; set; }
    }
}
