/*
 * Events a subscription can name; numbering starts at 1, and requests send the member name.
 */
namespace Dorneno.Platform.Client.Webhook.Dto.Models
{
    public enum WebhookType
    {
        CollaborationSessionConfirmed = 1,
        CollaborationSessionEnded = 2,
        CollaborationSessionCancelled = 3,
        CollaborationSessionFileRightsChanged = 4,
    }
}
