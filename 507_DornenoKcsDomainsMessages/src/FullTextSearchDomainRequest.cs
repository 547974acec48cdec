/*
 * Marks a full-text search as domain-specific, adding nothing to FullTextSearchRequest.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Domains.Messages
{
    [Serializable]
    public class FullTextSearchDomainRequest : FullTextSearchRequest
    {
        public FullTextSearchDomainRequest()
        {
        }
    }
}
