/*
 * Person-specific business exception message that inherits all of its members from
 * BusinessExceptionMessage and is marked NoTransaction and NoAuthenticationRequired.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Persons.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class PersonBusinessExceptionMessage : BusinessExceptionMessage
    {
    }
}
