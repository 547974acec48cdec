/*
 * Case-type business exception message that adds nothing to its BusinessExceptionMessage base.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public class CaseTypeBusinessExceptionMessage : BusinessExceptionMessage
    {
         public CaseTypeBusinessExceptionMessage() { }
    }
}
