using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.SocialMedia.Dtos;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Collects messages from the Facebook conversation in the order the API returns them,
        /// stopping at the message matching the tracked id; with no match every message is
        /// returned.
        /// </summary>
        List<SocialMediaMessageDto> GetPrivateMessageHistoryList(dynamic privateMsgJson, SocialMediaContactDto socialMediaContact)
        {
            List<SocialMediaMessageDto> objSocialMediaMessage = new List<SocialMediaMessageDto>();
            if (privateMsgJson.messages.data != null)
            {
                var msgId = string.Empty;

                if (socialMediaContact != null)
                {
                    msgId = socialMediaContact.MessageId;

                    if (socialMediaContact.CurrentStatus == SocialMediaStatus.InProgress)
                    {
                        if (socialMediaContact.SocialMediaContactHistoryList != null && socialMediaContact.SocialMediaContactHistoryList.Count >= 1)
                        {
                            // Sorted by DateTime, ascending.
                            socialMediaContact.SocialMediaContactHistoryList = socialMediaContact.SocialMediaContactHistoryList.OrderBy(sm => sm.MessageDateTime).ToList();

                            // Last trackable message in ticket.
                            msgId = (socialMediaContact.SocialMediaContactHistoryList[socialMediaContact.SocialMediaContactHistoryList.Count - 1].MessageId);
                        }
                    }
                }
                // With a null contact the id stays empty, so only a message whose converted id
                // compares equal to ToOrignalId of an empty string would stop the loop.
                foreach (dynamic msg in privateMsgJson.messages.data)
                {                    
                    SocialMediaMessageDto privateMessage = PrivateMessageToSocialMediaMessageDto(msg);

                    // Handle replies from association. This if the fromId is not in the socialMediaContact object.
                    if (privateMessage.ReplyBy != SocialMediaReplyBy.User && socialMediaContact != null)
                    {
                        // Reads the history list without a null check, unlike the status branch
                        // above, so a contact with a null list throws here for any non-public
                        // message.
                        var fromMessage = socialMediaContact.SocialMediaContactHistoryList.FirstOrDefault(x => x.MessageId == privateMessage.Id);
                        if (fromMessage != null)
                        {
                            // A message already in the history keeps the user id stored there
                            // instead of the one read from the API.
                            privateMessage.User.Id = fromMessage.UserId;
                            privateMessage.ReplyBy = SocialMediaReplyBy.Handler; // It is a reply.
                        }
                        else
                        {
                            privateMessage.ReplyBy = SocialMediaReplyBy.User; // Thread-starter.
                        }

                    }

                    // If the data of Facebook chat api is not sorted, therefor this if with the break is necessary.
                    if (string.Compare(Convert.ToString(msg.id), ToOrignalId(msgId), StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Only when the status is NotFinished the matching message itself is included.
                        if (socialMediaContact.CurrentStatus == SocialMediaStatus.NotFinished)
                        {
                            // For NotFinished the stop message is kept as the last entry; for
                            // other statuses it is dropped.
                            objSocialMediaMessage.Add(privateMessage);
                            break;
                        }
                        else
                        {
                            break;
                        }

                    }

                    objSocialMediaMessage.Add(privateMessage);
                }                    
            }
            // Empty when the API returns no message data.
            return objSocialMediaMessage;
        }
    }
}
