using System.Runtime.Serialization;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUF.BG;

namespace Dorneno.Integrations.ExternalData.Messages
{
    /// <summary>
    /// Reply counterpart to NotificationMessage.
    /// </summary>
    [DataContract]
    public partial class NotificationResponseMessage : BaseMessage
    {
    }
}
