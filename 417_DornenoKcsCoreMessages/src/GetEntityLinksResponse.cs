/*
 * Reply returning entity links and their detail records as two separate lists. The two-list
 * constructor stores the given list references without copying them, and the parameterless one
 * leaves both null.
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
    public class GetEntityLinksResponse:Message
    {
        public GetEntityLinksResponse() { }
        public GetEntityLinksResponse(List<EntityLinkDto> entityLinkList, List<EntityLinkDetailDto> entityLinkDetailDtoList) 
        {
            EntityLinkList = entityLinkList;
            EntityLinkDetailDtoList = entityLinkDetailDtoList;
        }
        public List<EntityLinkDto> EntityLinkList { get; set; }
        public List<EntityLinkDetailDto> EntityLinkDetailDtoList { get; set; }
    }
}
