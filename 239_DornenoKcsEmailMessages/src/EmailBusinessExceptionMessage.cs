/*
 * Exception message type that adds no members to BusinessExceptionMessage; it differs only by its
 * type and attributes.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class EmailBusinessExceptionMessage : BusinessExceptionMessage
    {
        public EmailBusinessExceptionMessage()
        {
        }
    }
}
