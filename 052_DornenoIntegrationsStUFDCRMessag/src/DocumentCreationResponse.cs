/*
 * Response message carrying type, URL, status and error strings on top of the inherited
 * correlation and job identifiers.
 */
using System.Runtime.Serialization;

namespace Dorneno.Integrations.StUFDCR.Messages
{
    [DataContract]
    public class DocumentCreationResponse : BaseMessage
    {
        [DataMember]
        public string ResponseType { get; set; }


        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string Error { get; set; }

    }

    /// <summary>
    /// A separate type from the string property of the same name, which can hold values outside
    /// these members.
    /// </summary>
    public enum ResponseType
    {
        Sync,
        Async,
        Url,
        Error,
        Document,
        DcrException
    }
}
