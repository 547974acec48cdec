/*
 * Message holding a main SearchRelatedObject, a list of further ones and an EntityFqdn content
 * type. Like SearchRelatedEmailToEntity, it has no Serializable or Schema attribute.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System.Collections.Generic;
namespace Dorneno.Kcs.Email.Messages
{
    public class SearchRelatedEmailToNative : Message
    {
        public SearchRelatedEmailToNative()
        {
        }
        public SearchRelatedObject MainItem { get; set; }
        public List<SearchRelatedObject> SearchRelatedObjectList { get; set; }
        public EntityFqdn ContentType { get; set; }
    }
}
