/*
 * Inherits every SendEmailRequest field and adds none; only the type differs.
 */
using Dorneno.Kcs.Core.Global;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class SendEmailReportSagaRequest : SendEmailRequest
    {
        public SendEmailReportSagaRequest()
        {
        }
    }
}
