/*
 * Groups the settings for syncing tickets with an outside connector: an on/off switch, an
 * endpoint, a system code, user credentials, the case and document collection names, and a list of
 * field criteria.
 */
using System.Collections.Generic;

namespace Dorneno.Kcs.Tickets.Dtos
{
    public class TicketSyncConfigurationDto
    {
        public bool EnableSync { get; set; }
        public string ConnectUrl { get; set; }
        public string ConnectSystemCode { get; set; }
        public string ConnectUser { get; set; }
        public string ConnectPassword { get; set; }
        public string ConnectCaseCollection { get; set; }
        public string ConnectDocumentCollection { get; set; }
        /// <summary>
        /// Credentials in each message, no security session (as the VelviVia connectors' ENABLEHTTPSOFFLOADING).
        /// </summary>
        public bool EnableHttpsOffloading { get; set; }
        /// <summary>
        /// Null unless assigned, as no initializer is given.
        /// </summary>
        public List<TicketSyncCriteriaDto> SyncCriteriaList { get; set; }
    }
}
