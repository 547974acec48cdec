/*
 * Serializable request carrying one ItemDto as NewsDto, set through the constructor or the
 * property.
 */
using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.News.Dtos;

namespace Dorneno.Kcs.News.Messages
{
    [Serializable]
    public class SearchRelatedToNewsRequest: Message
    {
        public SearchRelatedToNewsRequest()
        {
        }
        
        /// <summary>
        /// Stores the given reference directly; a null argument leaves NewsDto null.
        /// </summary>
        public SearchRelatedToNewsRequest(ItemDto newsDto)
        {
            this.NewsDto = newsDto;
        }
        
        public ItemDto NewsDto { get; set; }
    }
}
