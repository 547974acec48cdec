using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net.Http;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        #region Message Conversion

        /// <summary>
        /// Builds the record for one private page message; msgObj is a dynamic Graph API message
        /// object, so missing members fail only at run time.
        /// </summary>
        private FacebookDto PrivateMessageToFacebookDto(dynamic msgObj, string messageId)
        {
            FacebookDto dto = new FacebookDto();
            dto.Id = ToFormattedId(messageId);
            dto.Type = SocialMediaType.Facebook;
            // Single private message, so the count starts at zero.
            dto.TotalMessage = 0;

            // fill up the user info
            dto.User = new SocialMediaUserDto();
            dto.User.Id = Convert.ToString(msgObj.from.id);
            dto.User.Status = "Available";
            dto.User.Name = msgObj.from.name;
            dto.User.Picture = "https://graph.facebook.com/" + dto.User.Id + "/picture";
            dto.User.MobileNumber = "";

            // fill up the message info
            dto.Message = new SocialMediaMessageDto();
            dto.Message.Id = ToFormattedId(Convert.ToString(msgObj.id));
            dto.Message.Message = msgObj.message;
            dto.Message.DateTime = msgObj.created_time;
            // Sender id is compared as text with the configured PageId; an exact match marks the
            // page as author, anything else counts as the customer.
            dto.Message.ReplyBy = (Convert.ToString(msgObj.from.id) == _facebookSetting.PageId) ? SocialMediaReplyBy.Handler : SocialMediaReplyBy.User;
            dto.Message.IsRead = false;
            dto.Message.IsPrivate = true;

            dto.LastMessage = msgObj.message;
            dto.StringRepresentation = dto.Message.Message;

            //message media list
            var reaction = msgObj["attachments"] != null && msgObj["attachments"]["data"] != null && msgObj["attachments"]["data"][0] != null && msgObj["attachments"]["data"][0]["image_data"] != null && msgObj["attachments"]["data"][0]["image_data"]["url"] != null;
            if (reaction)
            {
                dto.Message.MediaType = MessageMediaType.Image;
                dto.Message.MediaList = new List<String>();
                dto.Message.MediaList.Add(Convert.ToString(msgObj.attachments.data[0].image_data.url));
            }

            // The namespace string identifies this handler as the record's object source.
            dto.ObjectSource = this.GetType().Namespace;
            dto.SourceName = _facebookSetting.SourceName;
            dto.SourceId = _facebookSetting.SourceId;
            dto.BackgroundColor = _facebookSetting.BackgroundColor;


            return dto;
        }
        #endregion
    }
}
