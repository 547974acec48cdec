/*
 * Handles the session webhook events and the session audit PDF. Subscribe and unsubscribe calls
 * copy the caller's request into a WebhookSubscribeRequest and forward it to the shared webhook
 * client, with the event type fixed by the request class. The deserialize methods turn a received
 * event body into typed objects. The audit PDF download goes to the shared audit client with the
 * format 'pdf'.
 */
using Dorneno.Collaboration.AuditLog.Client;
using Dorneno.Collaboration.Session.Dto.Event;
using Dorneno.Platform.Client.Webhook.Client;
using Dorneno.Platform.Client.Webhook.Dto.Models;
using Dorneno.Platform.Identity;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dorneno.Collaboration.Session.Client
{
    public class SessionApiClient
    {
        private WebhookApiClient _webhookApiClient;
        private AuditApiClient _auditApiClient;
        private readonly string auditFileFormatPdf = "pdf";
        /// <summary>
        /// When built by CollaborationClient, the audit client here is the same instance as its
        /// AuditMgmt.
        /// </summary>
        public SessionApiClient(string platformBaseUrl,IPlatformAuthentication platformAuthentication, IHttpClientFactory clientFactory
             , WebhookApiClient webhookApiClient, AuditApiClient auditApiClient)
        {
            _webhookApiClient = webhookApiClient;
            _auditApiClient = auditApiClient;
        }
        public async Task<WebhookResponse> SubscribeSessionConfirmedEvent(SessionConfirmedEventSubscribeRequest sessionConfirmedRequest)
        {
            WebhookSubscribeRequest webhookSubscribeRequest = new WebhookSubscribeRequest();
            webhookSubscribeRequest.Url = sessionConfirmedRequest.Url;
            webhookSubscribeRequest.Token = sessionConfirmedRequest.Token;
            // Event is read from the request's get-only property, so a confirmed-event request
            // always subscribes to CollaborationSessionConfirmed.
            webhookSubscribeRequest.Event = sessionConfirmedRequest.Event;
            webhookSubscribeRequest.AuthorizationType = sessionConfirmedRequest.AuthorizationType;

            WebhookResponse data = await _webhookApiClient.SubscribeToWebhookAsync(webhookSubscribeRequest);
            return data;

        }

        /// <summary>
        /// The subscriptionId goes straight to the webhook client with no event check, so this is
        /// the same call as UnSubscribeSessionEndedEvent.
        /// </summary>
        public async Task<WebhookResponse> UnSubscribeSessionConfirmedEvent(int subscriptionId)
        {
            WebhookResponse data = await _webhookApiClient.UnSubscribeWebhookAsync(subscriptionId);
            return data;
        }

        public ConfirmedSessionResponse DeserializeSessionConfirmedObject(string data)
        {
            // Null, empty or whitespace-only input returns null without parsing; any other text is
            // parsed, and malformed JSON throws from Newtonsoft.Json.
            if (!string.IsNullOrEmpty(data) && !string.IsNullOrWhiteSpace(data))
            {
                return JsonConvert.DeserializeObject<ConfirmedSessionResponse>(data, GetSerializerSettings());
            }
            return null;
        }

        public EndedSessionResponse DeserializeSessionEndedObject(string data)
        {
            // Same null, empty and whitespace rule as the confirmed-event parser, with the same
            // serializer settings.
            if (!string.IsNullOrEmpty(data) && !string.IsNullOrWhiteSpace(data))
            {
                return JsonConvert.DeserializeObject<EndedSessionResponse>(data, GetSerializerSettings());
            }
            return null;
        }

        public async Task<WebhookResponse> SubscribeSessionEndedEvent(SessionEndedEventSubscribeRequest sessionEndedRequest)
        {
            WebhookSubscribeRequest webhookSubscribeRequest = new WebhookSubscribeRequest();
            webhookSubscribeRequest.Url = sessionEndedRequest.Url;
            webhookSubscribeRequest.Token = sessionEndedRequest.Token;
            // Event comes from the get-only property, fixing it to CollaborationSessionEnded.
            webhookSubscribeRequest.Event = sessionEndedRequest.Event;
            webhookSubscribeRequest.AuthorizationType = sessionEndedRequest.AuthorizationType;

            WebhookResponse data = await _webhookApiClient.SubscribeToWebhookAsync(webhookSubscribeRequest);
            return data;

        }

        public async Task<WebhookResponse> UnSubscribeSessionEndedEvent(int subscriptionId)
        {
            WebhookResponse data = await _webhookApiClient.UnSubscribeWebhookAsync(subscriptionId);
            return data;
        }

        public async Task<byte[]> DownloadAuditFileAsPdfAsync(Guid sessionId) 
        {
            // Builds 'auditfiles/{sessionId}?format=pdf' through the audit client and returns its
            // bytes.
            byte[] fileBytes = await _auditApiClient.DownloadAuditFileAsync(sessionId, auditFileFormatPdf);
            return fileBytes;
        }
        /// <summary>
        /// A new settings object per call; NullValueHandling.Ignore makes JSON nulls be skipped, so
        /// a null for a value-typed member such as CreatedById leaves it unset instead of being
        /// assigned.
        /// </summary>
        private JsonSerializerSettings GetSerializerSettings()
        {
            return new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
        }       
    }
}
