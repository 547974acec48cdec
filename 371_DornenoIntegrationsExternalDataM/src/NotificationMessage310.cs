using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
    /// <summary>
    /// Base type for the v0310 notification requests.
    /// </summary>
    [DataContract]
    public partial class NotificationMessage310 : NotificationMessage
    {
    }
}
