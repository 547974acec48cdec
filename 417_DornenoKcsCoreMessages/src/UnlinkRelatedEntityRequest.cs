/*
 * Request with the same shape as LinkEntityRequest: one source SearchRelatedObject and a list of
 * destinations, both null until set.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class UnlinkRelatedEntityRequest:Message

    {
        public SearchRelatedObject SourceObject { get; set; }
        public List<SearchRelatedObject> DestinationObjects { get; set; }

      public UnlinkRelatedEntityRequest() { }
    }
}
