/*
 * Serializable Message carrying a list of contact history ids and one DeleteState flag shared by
 * the whole list. Neither is set by the constructor.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class MarkDeleteStateContactHistoryRequest : Message
    {
        public MarkDeleteStateContactHistoryRequest() { }

        public List<string> ContactHistoryIdList { get; set; }

        public bool DeleteState { get; set; }
    }
}
