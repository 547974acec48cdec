/*
 * Adds no members, so it serializes only the inherited correlation and job identifiers.
 */
using System.Runtime.Serialization;

namespace Dorneno.Integrations.StUFDCR.Messages
{
    [DataContract]
    public class UpdateDocumentResponseMessage : BaseMessage
    {
    }
}
