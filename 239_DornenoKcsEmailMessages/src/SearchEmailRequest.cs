/*
 * Request message wrapping one SearchDto. The one-argument constructor stores the given reference,
 * and the empty one leaves SearchDto null.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class SearchEmailRequest : Message
    {
        public SearchEmailRequest()
        {
        }
        public SearchEmailRequest(SearchDto searchDto)
        {
            this.SearchDto = searchDto;
        }
        public SearchDto SearchDto { get; set; }
    }
}
