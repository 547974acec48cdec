/*
 * Marks a detail fetch reply as domain-specific; every field comes from FetchDetailResponse.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Domains.Messages
{
    [Serializable]
    public class FetchDomainDetailResponse : FetchDetailResponse
    {
        public FetchDomainDetailResponse()
        {
        }
    }
}
