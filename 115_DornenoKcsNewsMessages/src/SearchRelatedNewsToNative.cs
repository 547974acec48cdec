/*
 * Message holding a main SearchRelatedObject and a list of SearchRelatedObject entries, both null
 * until assigned.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.News.Messages
{
    public class SearchRelatedNewsToNative:Message
    {
        public SearchRelatedObject MainItem { get; set; }
        public List<SearchRelatedObject> SearchRelatedObjectList { get; set; }

    }
}
