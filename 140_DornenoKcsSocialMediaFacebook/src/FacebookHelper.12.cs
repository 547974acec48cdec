using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Facebook;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        #region Post Methods

        /// <summary>
        /// Looks up the conversation whose sender matches facebookDto.User.Id and merges its
        /// history into the same DTO, which is returned. If no conversation matches, the DTO comes
        /// back unchanged apart from the handler-name step.
        /// </summary>
        internal FacebookDto FetchPrivateMessage(FacebookDto facebookDto)
        {
            dynamic privateMessages = GetFacebookPrivateMessages();
            if (privateMessages != null && privateMessages.data != null)
            {
                foreach (var senderNode in privateMessages.data)
                {
                    string userId = GetUserIdFromSenderNode(senderNode.senders);
                    // The match ignores case, and only the first matching conversation is used
                    // because of the break below.
                    if (string.Compare(userId, facebookDto.User.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        var messageHandling = GetLastPrivateMessageContact(userId);
                        List<SocialMediaMessageDto> privateMessagesChat = GetPrivateMessageHistoryList(senderNode, messageHandling);
                        // A null or empty history leaves MessageHistoryList untouched, so it may
                        // stay null.
                        if (privateMessagesChat != null && privateMessagesChat.Any())
                        {
                            if (facebookDto.MessageHistoryList == null)
                            {
                                facebookDto.MessageHistoryList = new List<SocialMediaMessageDto>();
                            }

                            facebookDto.MessageHistoryList.AddRange(privateMessagesChat);
                        }

                        // A contact that is no longer in the inbox is not attached, but a
                        // MessageHandling the caller already set is kept.
                        if (messageHandling?.CurrentStatus == SocialMediaStatus.Inbox)
                        {
                            facebookDto.MessageHandling = messageHandling;
                        }

                        break;
                    }
                }
            }

            // Runs even when no conversation matched, so a MessageHandling passed in still gets
            // its handler name.
            if (facebookDto.MessageHandling != null)
            {
                UpdateHandlerName(facebookDto);
            }

            return facebookDto;
        }

        #endregion Post Methods
    }
}
