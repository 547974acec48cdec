using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// This reponse is related to reassign of socialMedia messages to other users.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class ReassignMessageResponse : ActionResponse
    {
    }
}
