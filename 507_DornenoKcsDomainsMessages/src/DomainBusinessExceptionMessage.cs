/*
 * A domain-specific BusinessExceptionMessage that adds no members or behavior of its own.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Domains.Messages
{
    [Serializable]
    public class DomainBusinessExceptionMessage : BusinessExceptionMessage
    {
        public DomainBusinessExceptionMessage()
        {
        }
    }
}
