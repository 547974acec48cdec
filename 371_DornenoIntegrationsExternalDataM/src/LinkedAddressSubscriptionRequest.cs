using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
    /// <summary>
    /// Concrete update request for linked addresses.
    /// </summary>
    [DataContract]
    public partial class LinkedAddressSubscriptionRequest : UpdateSubscriptionRequest
    {
    }
}
