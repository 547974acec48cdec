/*
 * A social media subtype of BusinessExceptionMessage that adds no members, so only its type sets
 * it apart.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.SocialMedia.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SocialMediaBusinessExceptionMessage : BusinessExceptionMessage
    {
    }
}
