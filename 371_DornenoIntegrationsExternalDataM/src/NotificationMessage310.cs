using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
    /// <summary>
    /// Adds no data members; serialises the same members as NotificationMessage.
    /// </summary>
    [DataContract]
    public class NotificationMessage310 : NotificationMessage
    {
    }
}
