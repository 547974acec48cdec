using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Represents a basket of items.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    [DataContract]
    public class BasketDto
    {
        /// <summary>
        /// Basket Id.
        /// </summary>
        [DataMember]
        public string BasketId;

        /// <summary>
        /// The items in the basket.
        /// </summary>
        [DataMember]
        public List<BasketItemDto> BasketItemList = new List<BasketItemDto>();
    }
}
