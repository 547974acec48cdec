/*
 * A serializable subclass of BusinessExceptionMessage that adds no members, so only its attributes
 * set it apart from the base type.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Faqs.Messages
{
    [Serializable()]
    [Schema(ClassType.Message)]
    [NoTransaction()]
    [NoAuthenticationRequired()]
    public class FaqBusinessExceptionMessage : BusinessExceptionMessage
    {
        public FaqBusinessExceptionMessage()
        {

        }
    }
}
