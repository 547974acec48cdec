/*
 * Request naming one source object and a list of destination objects, each a SearchRelatedObject;
 * both start null.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class LinkEntityRequest:Message
    {
        public SearchRelatedObject SourceObject { get; set; }
        public List<SearchRelatedObject> DestinationObjects { get; set; }

        public LinkEntityRequest() { }
    }
}
