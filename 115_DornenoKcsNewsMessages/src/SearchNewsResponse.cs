/*
 * Serializable, partial search reply whose result is an ItemDto list, set through the property or
 * the constructor.
 */
using System;
using Dorneno.Kcs.Core.Messages;
using System.Collections.Generic;
using Dorneno.Kcs.News.Dtos;

namespace Dorneno.Kcs.News.Messages
{
    [Serializable]
    public partial class SearchNewsResponse : Message
    {
        public List<ItemDto> ItemDtoList { get; set; }

        public SearchNewsResponse()
        {
        }
        
        /// <summary>
        /// Keeps the caller's list reference itself, so later changes to that list show here.
        /// </summary>
        public SearchNewsResponse(List<ItemDto> itemDtoList)
        {
            this.ItemDtoList = itemDtoList;
        }
    }
}
