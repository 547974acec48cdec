/*
 * Handles the session-confirmed and session-ended webhook events, each returning a success flag.
 */
using Dorneno.EvdaBex;

namespace SydaFen.RestApi.Services.Collaboration
{
    public interface ICollaborationService : IBaseApiService
    {
        bool ProcessSessionConfirmEvent(WebhookData response);
        bool ProcessSessionEndedEvent(WebhookData response);
    }
}
