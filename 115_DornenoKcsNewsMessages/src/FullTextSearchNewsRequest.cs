/*
 * Serializable news full-text search request, adding nothing to FullTextSearchRequest.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.News.Messages
{
    [Serializable]
    public class FullTextSearchNewsRequest : FullTextSearchRequest
    {
        
    }
}
