/*
 * Concrete data-contract form of the abstract UpdateSubscriptionRequest that adds no members.
 */
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
    [DataContract]
    public class CompanySubscriptionRequest : UpdateSubscriptionRequest
    {
    }
}
