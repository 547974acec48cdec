/*
 * Reply carrying a list of PendingItemsCountDto and a separate TotalCount. The class does not
 * derive one from the other, so whoever fills it sets both.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class FetchPendingItemCountResponse : Message
    {
        public FetchPendingItemCountResponse()
        { }
        
        public List<PendingItemsCountDto> PendingItemsCountDtoList {get; set;}
        public int TotalCount { get; set; }
    }
}
