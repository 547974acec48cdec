/*
 * Concrete data-contract form of the abstract DeleteRequest that adds no members.
 */
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
    [DataContract]
    public class DeleteCompanyRequest : DeleteRequest
    {
    }
}
