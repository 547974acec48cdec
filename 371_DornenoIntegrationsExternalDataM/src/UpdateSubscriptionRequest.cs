using System.Runtime.Serialization;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUF.BG;

namespace Dorneno.Integrations.ExternalData.Messages
{
    /// <summary>
    /// Abstract, so callers must send one of its concrete subclasses.
    /// </summary>
    [DataContract]
    public abstract partial class UpdateSubscriptionRequest : BaseMessage
    {
    }
}
