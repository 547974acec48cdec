/*
 * Empty reply to the delete request, carrying only what its ActionResponse base class holds.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class DeleteSocialMediaMessageResponse : ActionResponse
    {

    }

}
