/*
 * A detail response that adds nothing to FetchDetailResponse beyond the NoTransaction and
 * NoAuthenticationRequired attributes placed on it.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Faqs.Messages
{
    [Serializable()]
    [Schema(ClassType.Message)]
    [NoTransaction()]
    [NoAuthenticationRequired()]
    public class FetchFaqDetailResponse : FetchDetailResponse
    {
        public FetchFaqDetailResponse()
        {
        }
    }
}
