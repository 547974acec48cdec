/*
 * Message holding a single SearchRelatedObject, set after construction, and no other data.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Domains.Messages
{
    public class SearchRelatedDomainToEntity : Message
    {
        public SearchRelatedDomainToEntity()
        {
        }

        public Dorneno.Kcs.Core.Dtos.SearchRelatedObject SearchRelatedObject { get; set; }
    }
}
