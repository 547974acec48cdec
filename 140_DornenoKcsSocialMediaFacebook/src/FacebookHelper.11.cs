using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.SocialMedia.Dtos;
using Facebook;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    partial class FacebookHelper : IDisposable
    {
        #region Internals

        /// <summary>
        /// Finds the private conversation for one message id and ties it to an open contact record;
        /// returns null when the id is empty, nothing is found, or no open record matches.
        /// </summary>
        internal FacebookDto SearchRelatedPrivateMessage(string socialMediaId)
        {
            _logger.Debug(">> SearchRelatedPrivateMessage");

            dynamic data = null;
            int totalMessage = 0;
            int unhandledMessage = 0;
            FacebookDto facebookDto = null;

            if (!String.IsNullOrEmpty(socialMediaId))
            {
                var ids = new List<string>() { socialMediaId };
                var messages = GetFacebookPrivateMessages(ids);
                var connectedMedia = SearchOpenedSocialMedia(true);

                if (messages != null)
                {
                    // Only the first returned conversation is used, since a single id was
                    // requested.
                    var firstMessage = messages[0];
                    string messageId = ToFormattedId(Convert.ToString(firstMessage.id));
                    // The match is on the formatted id, so the raw Facebook id must go through
                    // ToFormattedId before comparing with MessageParentId.
                    var scm = connectedMedia.FirstOrDefault(s => s.MessageParentId == messageId);

                    if (scm != null)
                    {
                        data = GetFirstPrivateMessage(firstMessage, scm, SocialMediaSearchType.Related, out unhandledMessage,
                            out totalMessage);

                        if (data != null)
                        {
                            var result = PrivateMessageToFacebookDto(data, messageId);

                            result.TotalMessage = totalMessage;
                            result.UnhandledMessage = unhandledMessage;
                            // Takes the date of element 0 of the conversation's messages as the
                            // last change date.
                            result.LastChangedDate = (DateTime)firstMessage.messages.data[0].created_time;
                            result.MessageHandling = scm;

                            facebookDto = result;
                        }
                        else
                        {
                            _logger.Debug(
                                $"First private message not found for: message parent id: {scm.MessageParentId} and message id: {scm.MessageId}");
                        }
                    }
                }
            }

            _logger.Debug("<< SearchRelatedPrivateMessage");
            return facebookDto;
        }

        /// <summary>
        /// Returns null when given null; otherwise the private or public path may replace the
        /// instance, so callers must use the returned object.
        /// </summary>
        internal FacebookDto FetchDetail(FacebookDto facebookDto)
        {
            if (facebookDto != null)
            {
                // Reset first so both fetch paths append to an empty list and no earlier history
                // is kept.
                facebookDto.MessageHistoryList = new List<SocialMediaMessageDto>();
                if (facebookDto.Message.IsPrivate)
                {
                    facebookDto = FetchPrivateMessage(facebookDto);
                }
                else
                {
                    facebookDto = FetchPublicPost(facebookDto);
                }

                // The list is reversed after filling so the caller gets it newest first.
                facebookDto.MessageHistoryList = facebookDto.MessageHistoryList.AsEnumerable().Reverse().ToList();
            }

            return facebookDto;
        }

        #endregion
    }
}
