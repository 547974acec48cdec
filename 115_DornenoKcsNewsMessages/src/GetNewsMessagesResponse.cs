/*
 * Serializable reply carrying news items as a list of ItemDto; Items stays null until assigned.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.News.Dtos;
using System.Collections.Generic;
using System;

namespace Dorneno.Kcs.News.Messages
{
    [Serializable]
    public class GetNewsMessagesResponse : Message
    {
        public List<ItemDto> Items { get; set; }

    }
}
