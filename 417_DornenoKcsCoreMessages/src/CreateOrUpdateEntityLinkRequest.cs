/*
 * Request carrying entity link lists, their detail lists and an AddToCase flag. Neither
 * constructor sets AddToCase, so it stays false unless assigned.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class CreateOrUpdateEntityLinkRequest : Message
    {
        public CreateOrUpdateEntityLinkRequest() { }
        public CreateOrUpdateEntityLinkRequest(List<EntityLinkDto> entityLinkDtoList, List<EntityLinkDetailDto> entityLinkDetailDtoList) 
        {
            EntityLinkDtoList = entityLinkDtoList;
            EntityLinkDetailDtoList = entityLinkDetailDtoList;
        }

        /// <summary>
        /// Only the link list carries the ContentToBeLogged marker; the detail list and the flag do
        /// not.
        /// </summary>
        [ContentToBeLogged]
        public List<EntityLinkDto> EntityLinkDtoList { get; set; }
        public List<EntityLinkDetailDto> EntityLinkDetailDtoList { get; set; }
        public bool AddToCase { get; set; }
    }
}
