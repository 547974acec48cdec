/*
 * Requests related representatives for one SearchRelatedObject. The only constructor leaves that
 * object null, and the class carries no attributes.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;

namespace Dorneno.Kcs.Persons.Messages
{
    public class SearchRelatedRepresentativeRequest : Message
    {
        public SearchRelatedRepresentativeRequest()
        {
        }

        public SearchRelatedObject SearchRelatedObject { get; set; }
    }
}
