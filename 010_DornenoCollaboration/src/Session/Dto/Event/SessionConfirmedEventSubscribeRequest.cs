/*
 * Caller input for subscribing to confirmed-session events; Event is get-only and always
 * CollaborationSessionConfirmed, so only Url, Token and AuthorizationType are set.
 */
using Dorneno.Platform.Client.Webhook.Dto.Models;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.Session.Dto.Event
{
    [ExcludeFromCodeCoverage]
    public class SessionConfirmedEventSubscribeRequest
    {
        public string Url { get; set; }
        public string Token { get; set; }
        public WebhookType Event { get { return WebhookType.CollaborationSessionConfirmed; } }
        public AuthorizationType AuthorizationType { get; set; }
    }
}
