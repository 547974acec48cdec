/*
 * A plain message, without the Serializable or Schema attributes the other messages carry, that
 * holds a main SearchRelatedObject, a list of such objects and an EntityFqdn content type.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System.Collections.Generic;

namespace Dorneno.Kcs.Faqs.Messages
{
    public class SearchRelatedFaqToNative : Message
    {
        public SearchRelatedObject MainItem { get; set; }
        public List<SearchRelatedObject> SearchRelatedObjectList { get; set; }
        public EntityFqdn ContentType { get; set; }
    }
}
