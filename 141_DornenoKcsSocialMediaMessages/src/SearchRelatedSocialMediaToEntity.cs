/*
 * Wraps a single SearchRelatedObject and, unlike most messages here, carries no attributes at all.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    public class SearchRelatedSocialMediaToEntity : Message
    {
        public SearchRelatedObject SearchRelatedObject { get; set; }
    }
}
