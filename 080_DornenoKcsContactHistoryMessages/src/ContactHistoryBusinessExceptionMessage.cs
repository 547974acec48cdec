/*
 * Serializable BusinessExceptionMessage subtype that adds no members, so it differs from its base
 * only by its type.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class ContactHistoryBusinessExceptionMessage : BusinessExceptionMessage
    {
        public ContactHistoryBusinessExceptionMessage()
        {
        }
    }
}
