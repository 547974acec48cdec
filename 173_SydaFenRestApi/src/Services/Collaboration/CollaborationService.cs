/*
 * Forwards collaboration webhook events to a background process. The session-confirm and
 * session-ended handlers both pass their payload to one private helper. That helper serializes it
 * to JSON, starts the COLLABORATION background process with it, and returns that call's result.
 */
using Dorneno.EvdaBex;
using Newtonsoft.Json;

namespace SydaFen.RestApi.Services.Collaboration
{
    public class CollaborationService : BaseApiService, ICollaborationService
    {
        // <snippet_ProcessSessionConfirmEvent>
        public bool ProcessSessionConfirmEvent(WebhookData response)
        {
            return ProcessWebhookResponse(response);
        }
        // </snippet_ProcessSessionConfirmEvent>

        // <snippet_ProcessSessionEndedEvent>
        public bool ProcessSessionEndedEvent(WebhookData response)
        {
            return ProcessWebhookResponse(response);
        }
        // </snippet_ProcessSessionEndedEvent>

        // <snippet_ProcessWebhookResponse>
        private bool ProcessWebhookResponse(WebhookData response)
        {

            // The whole payload travels as a single JSON string argument.
            string argument = JsonConvert.SerializeObject(response);
            return DornenoGlobal.StartBackgroundProcess("COLLABORATION", argument, App, null, null, null);
        }
        // </snippet_ProcessWebhookResponse>
    }
}
