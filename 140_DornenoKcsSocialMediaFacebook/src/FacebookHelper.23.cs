using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using Facebook;
using log4net;
using log4net.Repository.Hierarchy;
using System;
using System.Linq;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        internal void SavePrivateMessageAfterBulkReply(string userId, BulkReplyMessageRequest requestMessage, string repliedMessageId)
        {
            FacebookDto facebookDto = new FacebookDto
            {
                User = new SocialMediaUserDto { Id = userId }
            };
            // FetchPrivateMessage fills MessageHistoryList and MessageHandling on the dto; only
            // the user id is set beforehand.
            FetchPrivateMessage(facebookDto);

            // A null or empty history saves nothing and opens no persistence manager.
            if (facebookDto.MessageHistoryList != null && facebookDto.MessageHistoryList.Count > 0)
            {
                using (PersistenceManager persistenceManager = new PersistenceManager()) // CDR
                {
                    using (IPersistenceManager iPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        foreach (SocialMediaMessageDto item in facebookDto.MessageHistoryList)
                        {
                            SocialMediaContactHistory history = new SocialMediaContactHistory();
                            // Every history row is linked to the same conversation handled by the
                            // dto.
                            history.SocialMediaContactId = facebookDto.MessageHandling.Id;
                            history.MessageId = item.Id;
                            history.Message = item.Message;
                            history.MediaType = item.MediaType;
                            if (item.MediaList != null && item.MediaList.Any())
                            {
                                // Media references are stored as one pipe-joined string, e.g. two
                                // items "a" and "b" become "a|b"; with no media MediaData stays
                                // unset.
                                history.MediaData = string.Join("|", item.MediaList);
                            }
                            history.UserId = item.User.Id;
                            history.UserName = item.User.Name;
                            history.MessageDateTime = item.DateTime;
                            history.ReplyBy = item.ReplyBy;

                            // Only the message whose id matches the bulk reply is reattributed;
                            // every other message keeps the sender, name and ReplyBy that came
                            // from the fetch, so ids must match exactly as strings.
                            if (history.MessageId == repliedMessageId)
                            {
                                history.ReplyBy = SocialMediaReplyBy.Handler;
                                history.UserId = requestMessage.UserId;
                                history.UserName = requestMessage.LogOnName;
                            }
                            // Each message is saved separately through the CDR persistence
                            // manager.
                            iPersistenceManager.Save(history);
                        }
                    }
                }
            }
        }
    }
}
