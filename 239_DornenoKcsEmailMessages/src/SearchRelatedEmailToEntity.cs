/*
 * Message holding one SearchRelatedObject; unlike most types here, it has no Serializable or
 * Schema attribute.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
namespace Dorneno.Kcs.Email.Messages
{
    public class SearchRelatedEmailToEntity : Message
    {
        public SearchRelatedEmailToEntity()
        {
        }
        public SearchRelatedObject SearchRelatedObject { get; set; }
    }
}
