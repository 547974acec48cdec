/*
 * Carries one main search-related object and a list of related ones; both stay null until a caller
 * assigns them.
 */
using Dorneno.Kcs.Chat.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Chat.Messages
{
    public class SearchRelatedChatToNative : Message
    {
        public Dorneno.Kcs.Core.Dtos.SearchRelatedObject MainItem { get; set; }
        public System.Collections.Generic.List<Dorneno.Kcs.Core.Dtos.SearchRelatedObject> SearchRelatedObjectList { get; set; }
    }
}
