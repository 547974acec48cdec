using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Cases.Messages
{
    /// <summary>
    /// Unlike its siblings this type has no Serializable attribute.
    /// </summary>
    public class SearchRelatedCaseToNative : Message
    {
        public SearchRelatedCaseToNative() { }
    }
}
