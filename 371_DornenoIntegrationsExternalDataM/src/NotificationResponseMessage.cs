using System.Runtime.Serialization;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUF.BG;

namespace Dorneno.Integrations.ExternalData.Messages
{
    /// <summary>
    /// Reply counterpart to NotificationMessage; declares no members of its own.
    /// </summary>
    [DataContract]
    public class NotificationResponseMessage : BaseMessage
    {
    }
}
