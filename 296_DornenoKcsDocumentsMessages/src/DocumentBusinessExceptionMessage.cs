/*
 * Adds no members to BusinessExceptionMessage and declares only attributes of its own.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class DocumentBusinessExceptionMessage : BusinessExceptionMessage
    {
    }
}
