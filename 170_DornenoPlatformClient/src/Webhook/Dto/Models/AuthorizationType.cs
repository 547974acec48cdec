/*
 * Authorization choice for a subscription; values start at 1, so the default 0 has no name.
 */
namespace Dorneno.Platform.Client.Webhook.Dto.Models
{
    public enum AuthorizationType
    {
        None = 1,
        CustomToken = 2,
        BasicAuth = 3,
    }
}
