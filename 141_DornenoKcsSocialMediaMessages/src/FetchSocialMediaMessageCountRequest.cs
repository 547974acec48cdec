/*
 * Request with no payload; its explicit parameterless constructor does nothing beyond what the
 * default one would.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class FetchSocialMediaMessageCountRequest : Message
    {
        public FetchSocialMediaMessageCountRequest()
        {
        }
    }
}
