/*
 * Pairs one main SearchRelatedObject with a list of further ones in one message.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Domains.Messages
{
    public class SearchRelatedDomainToNative : Message
    {
        public SearchRelatedObject MainItem { get; set; }
        /// <summary>
        /// The constructor leaves this null; assign a list before adding items.
        /// </summary>
        public List<SearchRelatedObject> SearchRelatedObjectList { get; set; }

        public SearchRelatedDomainToNative()
        {
        }
    }
}
