/*
 * Serializable Message carrying a list of PendingItemsCountDto entries.
 */
using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Sessions.Messages
{
    [Serializable]
    public class FetchPendingSessionCountResponse : Message
    {
        /// <summary>
        /// Never initialized here, so it stays null until a sender assigns it, and readers must
        /// allow for null.
        /// </summary>
        public List<PendingItemsCountDto> PendingItemsCountDtoList { get; set; }

        public FetchPendingSessionCountResponse()
        {
        }
    }
}
