/*
 * Another BusinessExceptionMessage subclass with no members and the same attributes as
 * EmailBusinessExceptionMessage; only its type name tells them apart.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class EmailMessageException : BusinessExceptionMessage
    {
        public EmailMessageException()
        {
        }
    }
}
