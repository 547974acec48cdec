using Castle.Windsor;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using Facebook;
using NHibernate.Transform;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        private static Dictionary<String, FacebookClient> _singletonFacebookClientList = new Dictionary<string, FacebookClient>();

        /// <summary>
        /// Tries the delete up to three times and returns true only when a reply carries a
        /// non-empty "success" value; exceptions are caught and never reach the caller.
        /// </summary>
        internal bool DeleteFacebookPublicPost(string postId)
        {
            int maximumRequestsCount = 3;
            int requestRetryMilliSecondsInterval = 1000;
            bool isDeleted = false;

            for (int requestCount = 1; requestCount <= maximumRequestsCount; requestCount++)
            {
                try
                {
                    // The id sent is always the plain id, so a page-prefixed id such as "123|456"
                    // is deleted as "/456".
                    var deleteResult = SingletonFacebookClient.Delete("/" + ToOrignalId(postId));

                    // A reply without a non-empty "success" value is not treated as a failure: no
                    // delay follows and the next attempt starts at once.
                    if (deleteResult != null && !String.IsNullOrEmpty(Convert.ToString(deleteResult["success"])))
                    {
                        isDeleted = true;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Only the last failed attempt logs the exception; earlier ones leave just the
                    // debug line below.
                    if (requestCount == maximumRequestsCount)
                    {
                        _logger.Error(ex);
                    }

                    _logger.Debug("Request count for Delete Facebook Public Post:" + requestCount);
                    // The one-second pause also runs after the last failed attempt, so a full
                    // failure takes about three seconds before returning false.
                    System.Threading.Thread.Sleep(requestRetryMilliSecondsInterval);
                }
            }

            return isDeleted;
        }

        /// <summary>
        /// Adds the configured page id in front of a plain id; an id that already holds '|' is
        /// returned unchanged, so calling this twice gives the same result.
        /// </summary>
        private string ToFormattedId(string postId)
        {
            if (postId.IndexOf('|') == -1)
            {

                return _facebookSetting.PageId + "|" + postId;
            }

            return postId;
        }

        /// <summary>
        /// Inverse of ToFormattedId: returns the part after '|' only when there is exactly one '|';
        /// an id with none, or with two or more, comes back unchanged.
        /// </summary>
        private string ToOrignalId(string formattedId)
        {
            string orignalId = formattedId;
            string[] ids = formattedId.Split('|');
            if (ids.Length == 2)
            {
                orignalId = ids[1];
            }

            return orignalId;
        }

        /// <summary>
        /// Same splitting rule as ToOrignalId, but static so it can run without an instance.
        /// </summary>
        internal static string ToCommentId(string formattedId)
        {
            string orignalId = formattedId;
            string[] ids = formattedId.Split('|');
            if (ids.Length == 2)
            {
                orignalId = ids[1];
            }

            return orignalId;
        }

        internal FacebookDto ToFacebookDto(SocialMediaDto socialMediaDto)
        {
            var facebookDto = new FacebookDto
            {
                Id = socialMediaDto.Id,
                Type = socialMediaDto.Type,
                User = socialMediaDto.User,
                TotalMessage = socialMediaDto.TotalMessage,
                UnhandledMessage = socialMediaDto.UnhandledMessage,
                Message = socialMediaDto.Message,
                MessageHandling = socialMediaDto.MessageHandling,
                MessageHistoryList = socialMediaDto.MessageHistoryList,
                SourceName = socialMediaDto.SourceName,
                SourceId = socialMediaDto.SourceId,
                AutoUpdate = socialMediaDto.AutoUpdate
            };

            return facebookDto;
        }

        /// <summary>
        /// Opens a new contact with the current local time as its start; Message and User must be
        /// non-null or this throws.
        /// </summary>
        internal static SocialMediaContact ToSocialMediaContactEntity(SocialMediaDto socialMediaDto, string handlerId)
        {
            var socialMediaContact = new SocialMediaContact
            {
                MessageParentId = socialMediaDto.Id,
                MessageId = socialMediaDto.Message.Id,
                Type = socialMediaDto.Type,
                UserMobileNumber = socialMediaDto.User.MobileNumber,
                UserEmailAddress = socialMediaDto.User.EmailAddress,
                UserName = socialMediaDto.User.Name,
                IsPrivate = socialMediaDto.Message.IsPrivate,
                UserId = socialMediaDto.User.Id,
                CurrentStatus = SocialMediaStatus.Opened,
                StartDate = DateTime.Now,
                HandlerId = handlerId
            };

            return socialMediaContact;
        }

        internal SocialMediaContactHistory ToSocialMediaContactHistoryEntity(SocialMediaMessageDto socialMediaMessageDto, string socialMediaContactId)
        {
            var socialMediaContactHistory = new SocialMediaContactHistory();
            socialMediaContactHistory.SocialMediaContactId = socialMediaContactId;
            socialMediaContactHistory.Message = socialMediaMessageDto.Message;
            socialMediaContactHistory.MediaType = socialMediaMessageDto.MediaType;

            // MediaData stays unset when there is no media, rather than holding an empty string.
            if (socialMediaMessageDto.MediaList != null && socialMediaMessageDto.MediaList.Any() == true)
            {
                // Media entries are joined with '|', so an entry holding '|' cannot be told apart
                // when the value is split again.
                socialMediaContactHistory.MediaData = String.Join("|", socialMediaMessageDto.MediaList);
            }

            socialMediaContactHistory.MessageId = socialMediaMessageDto.Id;
            socialMediaContactHistory.UserId = socialMediaMessageDto.User.Id;
            socialMediaContactHistory.UserName = socialMediaMessageDto.User.Name;
            socialMediaContactHistory.MessageDateTime = socialMediaMessageDto.DateTime;
            socialMediaContactHistory.ReplyBy = socialMediaMessageDto.ReplyBy;
            // A reply is flagged as by the system only when ReplyBy is Agent.
            socialMediaContactHistory.IsReplyBySystem = socialMediaMessageDto.ReplyBy == SocialMediaReplyBy.Handler;

            return socialMediaContactHistory;
        }

        /// <summary>
        /// Unlike ToSocialMediaContactHistoryEntity, the user comes from the request and the time
        /// from the contact's start date, not from the message itself.
        /// </summary>
        internal SocialMediaContactHistory ToSocialMediaContactHistory(SocialMediaContactDto socialMediaContactDto,
                                                                        SocialMediaMessageDto socialMediaMessageDto,
                                                                        string socialMediaContactId,
                                                                        CreateSocialMediaMessageRequest message)
        {
            var socialMediaContactHistory = new Entities.SocialMediaContactHistory();
            socialMediaContactHistory.SocialMediaContactId = socialMediaContactId;
            socialMediaContactHistory.Message = socialMediaMessageDto.Message;
            socialMediaContactHistory.MediaType = socialMediaMessageDto.MediaType;

            if (socialMediaMessageDto.MediaList != null && socialMediaMessageDto.MediaList.Any() == true)
            {
                socialMediaContactHistory.MediaData = String.Join("|", socialMediaMessageDto.MediaList);
            }

            socialMediaContactHistory.MessageId = socialMediaMessageDto.Id;
            socialMediaContactHistory.UserId = message.UserId;
            socialMediaContactHistory.UserName = message.LogOnName;
            socialMediaContactHistory.MessageDateTime = socialMediaContactDto.StartDate;
            socialMediaContactHistory.ReplyBy = socialMediaMessageDto.ReplyBy;
            socialMediaContactHistory.IsReplyBySystem = socialMediaMessageDto.ReplyBy == SocialMediaReplyBy.Handler;

            return socialMediaContactHistory;
        }

        public void Dispose()
        {
        }
    }
}
