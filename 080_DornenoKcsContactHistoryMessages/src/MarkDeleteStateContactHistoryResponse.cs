/*
 * Serializable ActionResponse subtype that adds no members beyond a parameterless constructor.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class MarkDeleteStateContactHistoryResponse : ActionResponse
    {
        public MarkDeleteStateContactHistoryResponse() { }
    }
}
