using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class CreateContactHistoryResponse : Message
    {
        public ActionResult Result { get; set; }
        public bool IsEditMode { get; set; }
        public string CallId { get; set; }

        public CreateContactHistoryResponse() { }

        /// <summary>
        /// Stores the outcome in Result; the parameterless form
        /// leaves it unset.
        /// </summary>
        public CreateContactHistoryResponse(ActionResult result)
        {
            Result = result;
        }
    }
}
