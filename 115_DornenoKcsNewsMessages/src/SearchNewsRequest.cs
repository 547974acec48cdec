/*
 * Serializable request whose only own property is a SearchDto.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.News.Messages
{
    [Serializable]
    public class SearchNewsRequest : Message
    {
        public SearchDto SearchDto { get; set; }
    }
}
