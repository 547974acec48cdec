using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class CreateContactHistoryResponse : Message
    {
        public CreateContactHistoryResponse() { }

        /// <summary>
        /// Stores the outcome in the Result member of the Message base; the parameterless form
        /// leaves it unset.
        /// </summary>
        public CreateContactHistoryResponse(ActionResult result)
        {
            Result = result;
        }
    }
}
