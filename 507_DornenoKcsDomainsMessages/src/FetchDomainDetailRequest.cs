/*
 * Marks a detail fetch as domain-specific; every field comes from FetchDetailRequest.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Domains.Messages
{
    [Serializable]
    public class FetchDomainDetailRequest : FetchDetailRequest
    {
        public FetchDomainDetailRequest()
        {
        }
    }
}
