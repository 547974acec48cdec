/*
 * Request naming an entity by id, content type and source. EntityId is the inherited Message
 * property, and the three-argument constructor fills it along with the other two.
 */
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class GetEntityLinksRequest:Message
    {
        public GetEntityLinksRequest()
        {
        }
        public GetEntityLinksRequest(string entityId, string contentType, string entitySource)
        {
            this.EntityId = entityId;
            this.ContentType= contentType;   
            this.EntitySource= entitySource;
        }

        public string ContentType { get; set; }
        public string EntitySource { get; set; }
    }
}
