using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
    [DataContract]
    public class NotificationMessage204 : NotificationMessage
    {
        /// <summary>
        /// The only member this level adds to the contract; null is allowed.
        /// </summary>
        [DataMember]
        public string Notification { get; set; }
    }
}
