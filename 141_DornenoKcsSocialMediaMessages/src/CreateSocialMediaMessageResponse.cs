/*
 * Response to creating a social media message, adding the message DTO to whatever its
 * ActionResponse base carries.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class CreateSocialMediaMessageResponse : ActionResponse
    {
        /// <summary>
        /// Stays null unless a caller assigns it, since no constructor sets it.
        /// </summary>
        public SocialMediaMessageDto SocialMediaMessageDto { get; set; }
    }

}
