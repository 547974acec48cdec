using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Counts only posts whose message text is non-empty; posts without text affect neither
        /// output.
        /// </summary>
        internal void FetchFacebookCount(out int created, out int opened)
        {
            // Both outputs stay zero when no posts are returned or the response has no data list.
            created = 0;
            opened = 0;

            dynamic postsObj = GetFacebookPosts();
            if (postsObj != null)
            {
                if (postsObj.data != null)
                {
                    // Fetched once before the loop so every post is checked against the same id
                    // list.
                    List<string> openInfos = SearchClosedSocialMedia(false);
                    foreach (dynamic postObj in postsObj.data)
                    {
                        if (!String.IsNullOrEmpty(Convert.ToString(postObj.message)))
                        {
                            // Ids are converted with ToFormattedId so they match the format of the
                            // ids in openInfos.
                            var id = this.ToFormattedId(Convert.ToString(postObj.id));
                            if (openInfos.Contains(id))
                            {
                                opened++;
                            }
                            var createdTime = (DateTime)postObj.created_time;
                            // Compares by calendar date in local time, so a post counts as created
                            // today regardless of the hour.
                            if (createdTime.Date == DateTime.Now.Date)
                            {
                                created++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The page's public post counts for the handler given by userId: a visitor's post with
        /// text and without an opened or closed record is new; an opened record counts toward All
        /// (and My when userId handles it); the page's own posts are published.
        /// </summary>
        private SocialMediaMessageCountDto FetchFacebookPublicMessageCount(string userId)
        {
            var messageCountDto = new SocialMediaMessageCountDto();
            var openedSocialMedia = SearchOpenedSocialMedia(false);
            messageCountDto.AllMessageCount = openedSocialMedia.Count;
            messageCountDto.MyMessageCount = openedSocialMedia.Count(s => String.Compare(s.HandlerId, userId, StringComparison.OrdinalIgnoreCase) == 0);
            dynamic posts = GetFacebookPosts();
            if (posts != null && posts.data != null)
            {
                var closedSocialMedia = SearchClosedSocialMedia(false);
                foreach (dynamic post in posts.data)
                {
                    string postId = ToFormattedId(Convert.ToString(post.id));
                    if (post.from != null && Convert.ToString(post.from.id) == _facebookSetting.PageId)
                        messageCountDto.PublishedMessageCount++;
                    else if (!string.IsNullOrEmpty(Convert.ToString(post.message)) && !openedSocialMedia.Any(s => s.MessageId == postId) && !closedSocialMedia.Contains(postId))
                        messageCountDto.NewMessageCount++;
                }
            }
            return messageCountDto;
        }

        internal SocialMediaMessageCountDto FetchMessageCount(string userId)
        {
            var socialMediaMessageCount = new SocialMediaMessageCountDto();
            socialMediaMessageCount.Type = SocialMediaType.Facebook;
            SocialMediaMessageCountDto facebookPublicMessageCountDto = FetchFacebookPublicMessageCount(userId);
            SocialMediaMessageCountDto facebookPrivateMessageCountDto = FetchFacebookPrivateMessageCount(userId);

            // Own, unread, new and all counts are sums of the public and private counts.
            socialMediaMessageCount.MyMessageCount = facebookPublicMessageCountDto.MyMessageCount + facebookPrivateMessageCountDto.MyMessageCount;
            socialMediaMessageCount.MyUnreadMessageCount = facebookPublicMessageCountDto.MyUnreadMessageCount + facebookPrivateMessageCountDto.MyUnreadMessageCount;
            socialMediaMessageCount.NewMessageCount = facebookPublicMessageCountDto.NewMessageCount + facebookPrivateMessageCountDto.NewMessageCount;
            socialMediaMessageCount.AllMessageCount = facebookPublicMessageCountDto.AllMessageCount + facebookPrivateMessageCountDto.AllMessageCount;
            socialMediaMessageCount.AllUnreadMessageCount = facebookPublicMessageCountDto.AllUnreadMessageCount + facebookPrivateMessageCountDto.AllUnreadMessageCount;

            // Published counts come only from the public counts; the private counts do not add to
            // them.
            socialMediaMessageCount.PublishedMessageCount = facebookPublicMessageCountDto.PublishedMessageCount;
            socialMediaMessageCount.PublishedUnreadMessageCount = facebookPublicMessageCountDto.PublishedUnreadMessageCount;
            socialMediaMessageCount.PublishArchiveMessageCount = facebookPublicMessageCountDto.PublishArchiveMessageCount;
            return socialMediaMessageCount;
        }
    }
}
