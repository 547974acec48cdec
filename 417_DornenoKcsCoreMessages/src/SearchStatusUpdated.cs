/*
 * Event carrying one SearchStatusDto, null until set, beyond the base Message properties.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Messages {
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SearchStatusUpdated : Message {

        public SearchStatusDto SearchStatus { get; set; }
        public SearchStatusUpdated() {
            
        }

    }
}
