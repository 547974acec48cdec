/*
 * Serializable, partial Message holding a single ContactHistoryId, an optional
 * ContactHistoryIdList and an IsSchedulerRequest flag. The string constructor sets only the single
 * id.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public partial class DeleteContactHistoryRequest : Message
    {
        private string contactHistoryId;

        public DeleteContactHistoryRequest() { }

        public DeleteContactHistoryRequest(string contactHistoryId)
        {
            ContactHistoryId = contactHistoryId;
        }

        public string ContactHistoryId { get => contactHistoryId; set => contactHistoryId = value; }

        /// <summary>
        /// Neither constructor sets this, so it stays null unless assigned.
        /// </summary>
        public List<string> ContactHistoryIdList { get; set; }

        public bool IsSchedulerRequest { get; set; }
    }
}
