using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Single Basket Item
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)] 
    public class BasketItemDto
    {
        /// <summary>
        /// The Item to store in basket.
        /// </summary>
        public BaseDto Item;

        /// <summary>
        /// Jsonitem
        /// </summary>
        public string JsonItem;

        /// <summary>
        /// ItemList
        /// </summary>
        public List<BaseDto> ItemList;

        /// <summary>
        /// Jsonitemlist
        /// </summary>
        public string JsonItemList;

        /// <summary>
        /// Type of the Item list.
        /// </summary>
        public EntityFqdn Type;
    }
}
