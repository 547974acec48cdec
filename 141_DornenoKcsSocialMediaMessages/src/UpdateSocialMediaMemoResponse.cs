/*
 * Empty memo-update response, tagged with a Domain attribute rather than NoTransaction and
 * NoAuthenticationRequired.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.SocialMedia, MessageActionType.Update)]
    public class UpdateSocialMediaMemoResponse : ActionResponse
    {
    }
}
