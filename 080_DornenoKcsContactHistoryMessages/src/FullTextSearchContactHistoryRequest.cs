/*
 * Serializable FullTextSearchContactHistoryRequest subtype of FullTextSearchRequest that adds no
 * members, so all its search parameters come from the base class.
 */
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class FullTextSearchContactHistoryRequest : FullTextSearchRequest
    {
        public FullTextSearchContactHistoryRequest() { }
    }
}
