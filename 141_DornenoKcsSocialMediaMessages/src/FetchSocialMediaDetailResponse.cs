using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// This Class represent the Response Message for FetchSocialMediaDetailRequest
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class FetchSocialMediaDetailResponse: FetchDetailResponse
    {

    }
}
