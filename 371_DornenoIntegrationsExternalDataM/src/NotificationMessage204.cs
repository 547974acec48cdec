using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
    [DataContract]
    public partial class NotificationMessage204 : NotificationMessage
    {
        /// <summary>
        /// The notification text; null is allowed.
        /// </summary>
        [DataMember]
        public string Notification { get; set; }
    }
}
