using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Domains.Messages
{
    /// <summary>
    /// Finds domains related to a native record rather than to an entity.
    /// </summary>
    public class SearchRelatedDomainToNative : Message
    {
        public SearchRelatedDomainToNative()
        {
        }
    }
}
