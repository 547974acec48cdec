/*
 * Bundles one reply with its handling contact and received history entries. All three fields start
 * null.
 */
using System.Collections.Generic;

namespace Dorneno.Kcs.SocialMedia.Dtos
{
    public class SocialMediaBulkReplyMessageDto
    {

        public SocialMediaReplyMessageDto ReplyMessage;

        public SocialMediaContactDto HandlingMessage;

        public List<SocialMediaContactHistoryDto> ReceiveMessageList;

    }
}
