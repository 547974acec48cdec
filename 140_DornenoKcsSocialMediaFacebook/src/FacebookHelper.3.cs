using System;
using System.Collections.Generic;
using Castle.Windsor;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.Configuration.Dtos;
using NHibernate.Linq;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Newtonsoft.Json;
using System.Data.SqlClient;
using Facebook;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
partial class FacebookHelper : IDisposable
{

        /// <summary>
        /// Maps one Graph API post, read dynamically, into a public conversation record. A missing
        /// field such as from, id or created_time surfaces only at run time, as a binder error or a
        /// conversion failure.
        /// </summary>
        private FacebookDto PublicPostToFacebookDto(dynamic post)
        {
            SocialMediaUserDto user = new SocialMediaUserDto() { Status = "Available" };
            user.Name = post.from.name;
            // Picture link is built from the author id, not read from the post.
            user.Picture = "https://graph.facebook.com/" + Convert.ToString(post.from.id) + "/picture";
            user.MobileNumber = "";
            user.Id = post.from.id;

            var facebookDto = new FacebookDto();
            // The conversation and its first message share the same formatted post id, so replies
            // attach to this record.
            facebookDto.Id = ToFormattedId(Convert.ToString(post.id));
            facebookDto.Type = SocialMediaType.Facebook;
            facebookDto.User = user;
            facebookDto.Message = new SocialMediaMessageDto();
            facebookDto.Message.Id = ToFormattedId(Convert.ToString(post.id));
            facebookDto.Message.Message = post.message;
            facebookDto.Message.DateTime = post.created_time;
            facebookDto.Message.ReplyBy = SocialMediaReplyBy.User;
            facebookDto.Message.IsRead = false;
            facebookDto.Message.IsPrivate = false;
            facebookDto.Message.User = user;
            facebookDto.LastMessage = post.message;
            facebookDto.LastChangedDate = post.created_time;

            // Indexer access is used so a post without full_picture yields null instead of
            // throwing; MediaType and MediaList stay unset for text-only posts.
            if (post["full_picture"] != null)
            {
                facebookDto.Message.MediaType = MessageMediaType.Picture;
                facebookDto.Message.MediaList = new List<string>();
                facebookDto.Message.MediaList.Add(Convert.ToString(post.full_picture));
            }

            facebookDto.StringRepresentation = facebookDto.Message.Message;
            // ObjectSource is this class's namespace.
            facebookDto.ObjectSource = this.GetType().Namespace;
            facebookDto.SourceName = _facebookSetting.SourceName;
            facebookDto.SourceId = _facebookSetting.SourceId;
            facebookDto.BackgroundColor = _facebookSetting.BackgroundColor;
            return facebookDto;
        }

}
}
