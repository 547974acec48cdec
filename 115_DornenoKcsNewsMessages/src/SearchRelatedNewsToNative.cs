using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.News.Messages
{
    /// <summary>
    /// Unlike its siblings this type has no Serializable attribute, so binary serialization rejects
    /// it.
    /// </summary>
    public class SearchRelatedNewsToNative:Message
    {
    }
}
