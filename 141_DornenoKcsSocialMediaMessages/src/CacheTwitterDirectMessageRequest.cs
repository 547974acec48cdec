/*
 * Declares a class with two attributes, no base type and no members, so it carries no data.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    [NoTransaction, NoAuthenticationRequired]
    public class CacheTwitterDirectMessageRequest
    {
    }
}
