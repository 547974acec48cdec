using System.Runtime.Serialization;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUF.BG;

namespace Dorneno.Integrations.ExternalData.Messages
{
    /// <summary>
    /// Reply type for subscription requests.
    /// </summary>
    [DataContract]
    public partial class SubscriptionResponse : BaseMessage
    {
    }
}
