/*
 * Full-text search request for cases that declares no members beyond FullTextSearchRequest.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public class FullTextSearchCaseRequest : FullTextSearchRequest
    {
        public FullTextSearchCaseRequest()
        {
        }
    }
}
