/*
 * Response that inherits all SendEmailResponse members and adds none, with the Schema,
 * NoTransaction and NoAuthenticationRequired attributes.
 */
using Dorneno.Kcs.Core.Global;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SendEmailReportSagaResponse : SendEmailResponse
    {
        public SendEmailReportSagaResponse()
        {
        }
    }
}
