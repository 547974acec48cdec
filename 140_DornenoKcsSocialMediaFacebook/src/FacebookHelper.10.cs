using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using Facebook;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Returns null when the id is null or empty, when no post is found, when the post has no
        /// text, or when the page itself wrote it, so callers must expect null.
        /// </summary>
        internal FacebookDto SearchRelatedPublicPost(string socialMediaId)
        {
            FacebookDto facebookResponseDto = null;

            if (!String.IsNullOrEmpty(socialMediaId))
            {
                // The post is dynamic, so its members are resolved only at runtime.
                dynamic facebookPost = GetFacebookPost(socialMediaId);
                if (facebookPost != null)
                {
                    string postId = Convert.ToString(facebookPost.id);

                    // Only posts with a message that were not written by the page itself.
                    if (!String.IsNullOrEmpty(Convert.ToString(facebookPost.message)) && Convert.ToString(facebookPost.from.id) != _facebookSetting.PageId)
                    {
                        facebookResponseDto = PublicPostToFacebookDto(facebookPost);

                        #region Handling and Notes
                        // Handling state is looked up by the id passed in, not by the id the post
                        // returns.
                        facebookResponseDto.MessageHandling = SearchSocialMedia(socialMediaId, false);
                        #endregion

                        #region Total Message and Unhandle Message
                        facebookResponseDto.TotalMessage = GetTotalMessageCount(facebookResponseDto, facebookPost.id);
                        // Must run after the total is set, because the unhandled count is derived
                        // from TotalMessage.
                        facebookResponseDto.UnhandledMessage = GetUnhandledMessageCount(facebookResponseDto, facebookPost.id, facebookResponseDto.TotalMessage);
                        #endregion
                    }
                }
            }

            return facebookResponseDto;
        }
    }
}
