namespace Dorneno.Kcs.SocialMedia.Facebook
{
    using System;
    using System.Collections.Generic;
    using Dorneno.Kcs.SocialMedia.Dtos;

    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Takes the dynamic JSON of one page conversation message and always marks the result
        /// private.
        /// </summary>
        private SocialMediaMessageDto PrivateMessageToSocialMediaMessageDto(dynamic msg)
        {
            var socialMediaDto = new SocialMediaMessageDto()
            {
                Message = msg.message,
                Id = ToFormattedId(Convert.ToString(msg.id)),
                IsPrivate = true,
                DateTime = msg.created_time,
                ReplyBy = Convert.ToString(msg.from.id) == _facebookSetting.PageId ? SocialMediaReplyBy.User : SocialMediaReplyBy.Handler
            };

            socialMediaDto.User = new SocialMediaUserDto();
            socialMediaDto.User.Status = "Available";
            socialMediaDto.User.Name = msg.from.name;
            // The picture link is built from the sender id alone, so no extra Graph request is
            // made here.
            socialMediaDto.User.Picture = "https://graph.facebook.com/" + Convert.ToString(msg.from.id) + "/picture";
            socialMediaDto.User.Id = Convert.ToString(msg.from.id);

            // Only the first attachment is read, and only when it carries an image URL; the media
            // type and list are set only in that case.
            if (msg["attachments"] != null && msg["attachments"]["data"][0]["image_data"] != null && msg["attachments"]["data"][0]["image_data"]["url"] != null)
            {
                socialMediaDto.MediaType = MessageMediaType.File;
                socialMediaDto.MediaList = new List<string>();
                socialMediaDto.MediaList.Add(Convert.ToString(msg.attachments.data[0].image_data.url));
            }

            return socialMediaDto;
        }
    }
}
