/*
 * A full-text search request with no members of its own. Unlike the other FAQ requests, its Domain
 * attribute uses MessageActionType.NotSpecified.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Faqs.Messages
{
    [Serializable()]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Faqs, MessageActionType.NotSpecified)]
    public class FullTextSearchFaqRequest : FullTextSearchRequest
    {
        public FullTextSearchFaqRequest() { }
    }
}
