/*
 * Serializable, issue-specific message type that adds no members to BusinessExceptionMessage.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Issues.Messages
{
    [Serializable]
    public class IssueBusinessExceptionMessage : BusinessExceptionMessage
    {
        public IssueBusinessExceptionMessage() { }
    }
}
