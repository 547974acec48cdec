/*
 * Non-abstract data-contract message deriving from BaseMessage with no members of its own;
 * NotificationMessage204 adds the Notification field.
 */
using System.Runtime.Serialization;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUF.BG;

namespace Dorneno.Integrations.ExternalData.Messages
{
    [DataContract]
    public class NotificationMessage : BaseMessage
    {
    }
}
